/*
 * Maps display names to culture codes and switches the process-wide culture when a language is
 * chosen. The choice is written to a file under local application data, so Load can restore it at
 * startup. Translations come from the string localizer, which follows the current UI culture.
 */
using System.Globalization;
using CatGPTApp.Contracts;
using CatGPTApp.Resources.Languages;
using Microsoft.Extensions.Localization;

namespace CatGPTApp.Services;

public class LocalizationService : ILocalizationService
{
    private static readonly Dictionary<string, string> _cultures = new()
    {
        ["English"] = "en",
        ["Deutsch"] = "de",
    };

    private readonly IStringLocalizer<AppLocalization> _localizer;
    /// <summary>
    /// Computed when the service is constructed, so the data folder setting in force at that moment
    /// decides where the choice is saved.
    /// </summary>
    private readonly string _languageFile = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CatGPTApp", "language");
    private string _currentLanguage = "English";

    public LocalizationService(IStringLocalizer<AppLocalization> localizer)
    {
        _localizer = localizer;
    }

    public void ChangeLanguage(string language)
    {
        // Throws for a name not in the table; setting the default thread cultures makes the change
        // reach threads started later.
        var culture = new CultureInfo(_cultures[language]);
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
        _currentLanguage = language;

        Directory.CreateDirectory(Path.GetDirectoryName(_languageFile)!);
        File.WriteAllText(_languageFile, language);
    }

    public IEnumerable<string> GetAvailableLanguages() => _cultures.Keys;

    public string GetCurrentLanguage() => _currentLanguage;

    public string GetTranslation(string text) => _localizer[text];

    public void Load()
    {
        // A missing file gives an empty name, which matches no key, so English is used; a restored
        // choice rewrites the file.
        var savedLanguage = File.Exists(_languageFile) ? File.ReadAllText(_languageFile) : "";
        if (_cultures.ContainsKey(savedLanguage))
        {
            ChangeLanguage(savedLanguage);
        }
        else
        {
            SetDefaultLanguage();
        }
    }

    public void SetDefaultLanguage() => ChangeLanguage("English");
}
