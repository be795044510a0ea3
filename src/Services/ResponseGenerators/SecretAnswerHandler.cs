/*
 * Replies with a fixed cat remark when the request contains a keyword anywhere, ignoring case, and
 * otherwise defers to the next link.
 */
using CatGPTApp.Contracts;

namespace CatGPTApp.Services.ResponseGenerators;

public class SecretAnswerHandler : BaseHandler
{
    private static readonly Dictionary<string, string> _secretAnswers = new()
    {
        ["fish"] = "Fish? Did someone say fish? I would do anything for fish!",
        ["dog"] = "Dogs... We do not talk about dogs. Hiss!",
        ["mouse"] = "A mouse?! Where? I must catch it!",
    };

    private readonly ILocalizationService _localizationService;

    public SecretAnswerHandler(ILocalizationService localizationService)
    {
        _localizationService = localizationService;
    }

    public override string? Handle(string request)
    {
        foreach (var (keyword, answer) in _secretAnswers)
        {
            // This is a substring match, so "Any FISH today?" hits fish; the English answer text
            // also serves as the translation key.
            if (request.Contains(keyword, StringComparison.OrdinalIgnoreCase))
            {
                return _localizationService.GetTranslation(answer);
            }
        }

        return base.Handle(request);
    }
}
