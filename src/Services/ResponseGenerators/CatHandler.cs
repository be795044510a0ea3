/*
 * Final link that replies with one translated Meow per space-separated word, plus an exclamation
 * mark; "how are you" gives "Meow Meow Meow!", and blank input gives just "!".
 */
using CatGPTApp.Contracts;

namespace CatGPTApp.Services.ResponseGenerators;

public class CatHandler : BaseHandler
{
    private readonly ILocalizationService _localizationService;

    public CatHandler(ILocalizationService localizationService)
    {
        _localizationService = localizationService;
    }

    public override string? Handle(string request)
    {
        var wordCount = request.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length;
        return string.Join(" ", Enumerable.Repeat(_localizationService.GetTranslation("Meow"), wordCount)) + "!";
    }
}
