/*
 * Chat contract: a history list, answering a request, and saving requests and responses
 * separately.
 */
using CatGPTApp.Models;

namespace CatGPTApp.Contracts;
public interface IChatService
{
    List<ConversationContent> ChatHistory { get; }
    string PleaseAnswearMyQuestion(string request);
    void SaveRequest(string request);
    void SaveResponse(string response);
}
