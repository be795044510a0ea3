/*
 * Exercises the chat flow both through the main page and directly through the chat service,
 * covering each handler in the chain and the word-taking extension.
 */
using Bunit;
using CatGPTApp.Contracts;
using CatGPTApp.Extensions;
using CatGPTApp.Pages;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Mvc.Testing;

namespace CatGPTApp.Tests;

public class ChatTests : AppTestContext
{
    public ChatTests(WebApplicationFactory<Program> factory) : base(factory)
    {
    }

    [Fact]
    public void MainAnswersAQuestionAndIgnoresBlankInput()
    {
        var chatService = Services.GetRequiredService<IChatService>();
        var cut = Render<Main>();

        cut.Find("input").Input("hello cat");
        cut.Find("input").KeyDown(Key.Enter);
        // Two entries are expected: the request and the reply; a two-word request yields two
        // meows.
        cut.WaitForAssertion(() => Assert.Equal(2, chatService.ChatHistory.Count), TimeSpan.FromSeconds(5));
        Assert.Equal(["hello cat", "Meow Meow!"], chatService.ChatHistory.Select(chat => chat.Message));
        Assert.Contains("Meow Meow!", cut.Markup);

        // Whitespace-only input is dropped, so the history stays at two entries.
        cut.Find("input").Input("   ");
        cut.Find("input").KeyDown(Key.Enter);
        Assert.Equal(2, chatService.ChatHistory.Count);
    }

    [Fact]
    public void ChainAnswersSecretThenMemoryThenCat()
    {
        var chatService = Services.GetRequiredService<IChatService>();
        // Seeds the history so the memory step has earlier user requests to match.
        chatService.SaveRequest("one two three four five six");
        chatService.SaveRequest("hi");

        Assert.Equal("Fish? Did someone say fish? I would do anything for fish!",
            chatService.PleaseAnswearMyQuestion("Any FISH today?"));
        // Padding and case differ from the seeded request yet still match; the quote keeps only
        // the first five words.
        Assert.Equal("You asked me that already: \"One two three four five\"",
            chatService.PleaseAnswearMyQuestion("  One two three four five SIX "));
        // This question is too short for a shortened quote, so the whole question is shown.
        Assert.Equal("You asked me that already: \"hi\"", chatService.PleaseAnswearMyQuestion("hi"));
        Assert.Equal("Meow Meow Meow!", chatService.PleaseAnswearMyQuestion("how are you"));
    }

    [Fact]
    public void TakeFirstWordsKeepsSeparatorsOrGivesEmpty()
    {
        Assert.Equal("a, b", "a, b c".TakeFirstWords(2));
        Assert.Equal("", "a b".TakeFirstWords());
    }
}
