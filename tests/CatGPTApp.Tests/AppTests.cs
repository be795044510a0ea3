/*
 * Boots the whole app in memory and checks that the main and settings pages respond over HTTP with
 * their expected text in the returned markup.
 */
using Microsoft.AspNetCore.Mvc.Testing;

namespace CatGPTApp.Tests;

public class AppTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly WebApplicationFactory<Program> _factory;

    public AppTests(WebApplicationFactory<Program> factory)
    {
        _factory = factory;
    }

    [Fact]
    public async Task ServesMainAndSettings()
    {
        var client = _factory.CreateClient();

        Assert.Contains("Capabilities", await client.GetStringAsync("/"));
        Assert.Contains("Language", await client.GetStringAsync("/Settings"));
    }
}
