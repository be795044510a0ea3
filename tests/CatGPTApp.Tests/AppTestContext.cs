using System.Runtime.CompilerServices;
using Bunit;
using Microsoft.AspNetCore.Mvc.Testing;
using MudBlazor.Services;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CatGPTApp.Tests;

/// <summary>
/// Renders pages with the services of the program itself. The chosen language is saved under
/// XDG_DATA_HOME, which points at a temporary folder so that tests leave the user's choice alone.
/// MudBlazor's services can only be disposed asynchronously, which xunit does through IAsyncLifetime.
/// </summary>
public abstract class AppTestContext : BunitContext, IClassFixture<WebApplicationFactory<Program>>, IAsyncLifetime
{
    [ModuleInitializer]
    internal static void UseTemporaryDataFolder() =>
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);

    protected AppTestContext(WebApplicationFactory<Program> factory)
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddMudServices();
        Services.AddFallbackServiceProvider(factory.Services.CreateScope().ServiceProvider);
    }

    public Task InitializeAsync() => Task.CompletedTask;

    Task IAsyncLifetime.DisposeAsync() => DisposeAsync().AsTask();
}
