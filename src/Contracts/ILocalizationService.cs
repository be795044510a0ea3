/*
 * Language contract: load, list, switch or reset languages, read the current one, translate text.
 */
namespace CatGPTApp.Contracts;

public interface ILocalizationService
{
    void ChangeLanguage(string language);
    IEnumerable<string> GetAvailableLanguages();
    string GetCurrentLanguage();
    string GetTranslation(string text);
    void Load();
    void SetDefaultLanguage();
}
