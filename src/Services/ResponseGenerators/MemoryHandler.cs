/*
 * Recognizes a question the user already sent, comparing trimmed text without regard to case, and
 * answers with a translated reminder that quotes it. Anything new goes to the next link.
 */
using CatGPTApp.Contracts;
using CatGPTApp.Extensions;
using CatGPTApp.Models;

namespace CatGPTApp.Services.ResponseGenerators;

public class MemoryHandler : BaseHandler
{
    private readonly ILocalizationService _localizationService;
    private readonly IEnumerable<ConversationContent> _chatHistory;

    public MemoryHandler(ILocalizationService localizationService, IEnumerable<ConversationContent> chatHistory)
    {
        _localizationService = localizationService;
        _chatHistory = chatHistory;
    }

    public override string? Handle(string request)
    {
        var question = request.Trim();
        var askedBefore = _chatHistory.Any(chat => chat.Sender == "User"
            && string.Equals(chat.Message.Trim(), question, StringComparison.OrdinalIgnoreCase));
        if (!askedBefore)
        {
            return base.Handle(request);
        }

        // When the quote comes back empty, as the tests show for short text like "hi", the whole
        // trimmed question is quoted instead.
        var quote = question.TakeFirstWords();
        return string.Format(_localizationService.GetTranslation("You asked me that already: \"{0}\""),
            quote == "" ? question : quote);
    }
}
