/*
 * Answers chat requests through a chain of handlers tried in order: secret keywords, then repeated
 * questions, then meowing. The conversation is kept in a list that the memory step reads live.
 */
using CatGPTApp.Contracts;
using CatGPTApp.Models;
using CatGPTApp.Services.ResponseGenerators;

namespace CatGPTApp.Services;

public class ChatService : IChatService
{
    private readonly IHandler _responseGenerator;

    public List<ConversationContent> ChatHistory { get; } = new();

    public ChatService(ILocalizationService localizationService)
    {
        _responseGenerator = new SecretAnswerHandler(localizationService);
        // SetNext returns its argument, so the cat handler follows memory; the cat handler never
        // defers, so the chain always ends with a non-null reply.
        _responseGenerator
            .SetNext(new MemoryHandler(localizationService, ChatHistory))
            .SetNext(new CatHandler(localizationService));
    }

    /// <summary>
    /// Records nothing itself; saving the request before asking would make the memory step match
    /// that same request.
    /// </summary>
    public string PleaseAnswearMyQuestion(string request) => _responseGenerator.Handle(request)!;

    public void SaveRequest(string request) =>
        ChatHistory.Add(new ConversationContent { Sender = "User", Message = request });

    public void SaveResponse(string response) =>
        ChatHistory.Add(new ConversationContent { Sender = "CatGPT", Message = response });
}
