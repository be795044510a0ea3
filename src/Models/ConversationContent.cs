/*
 * Holds one chat entry: who sent it and its text.
 */
namespace CatGPTApp.Models;

public class ConversationContent
{
    public string Sender { get; set; }
    public string Message { get; set; }
}
