/*
 * Checks that picking a language on the settings page retranslates texts, and that Load restores a
 * saved choice or falls back to English.
 */
using Bunit;
using CatGPTApp.Contracts;
using CatGPTApp.Pages;
using CatGPTApp.Services;
using Microsoft.AspNetCore.Mvc.Testing;
using MudBlazor;

namespace CatGPTApp.Tests;

public class LanguageTests : AppTestContext
{
    public LanguageTests(WebApplicationFactory<Program> factory) : base(factory)
    {
    }

    [Fact]
    public void ChoosingALanguageOnSettingsTranslatesTheTexts()
    {
        var localizationService = Services.GetRequiredService<ILocalizationService>();
        // Rendered so the select has a popover host for its options.
        Render<MudPopoverProvider>();
        var cut = Render<Settings>();
        var select = cut.FindComponent<MudSelect<string>>();

        cut.InvokeAsync(() => select.Instance.SelectOption("Deutsch"));
        Assert.Contains("Einstellungen", cut.Markup);
        Assert.Equal("Miau", localizationService.GetTranslation("Meow"));

        // Switching back matters because the chosen culture is process-wide and shared with the
        // other tests.
        cut.InvokeAsync(() => select.Instance.SelectOption("English"));
        Assert.Contains("Settings", cut.Markup);
        Assert.Equal("Meow", localizationService.GetTranslation("Meow"));
    }

    [Fact]
    public void LoadRestoresTheSavedLanguageOrFallsBackToEnglish()
    {
        var savedFolder = Directory.CreateTempSubdirectory().FullName;
        CreateServiceIn(savedFolder).ChangeLanguage("Deutsch");

        // A new, empty folder has no saved file, so Load picks English.
        var fresh = CreateServiceIn(Directory.CreateTempSubdirectory().FullName);
        fresh.Load();
        Assert.Equal("English", fresh.GetCurrentLanguage());
        Assert.Equal("Meow", fresh.GetTranslation("Meow"));

        var restored = CreateServiceIn(savedFolder);
        restored.Load();
        Assert.Equal("Deutsch", restored.GetCurrentLanguage());
        Assert.Equal("Miau", restored.GetTranslation("Meow"));
        // Resets the process culture to English for later tests.
        restored.SetDefaultLanguage();
    }

    private LocalizationService CreateServiceIn(string dataFolder)
    {
        // Set before the service is created, since its file path is fixed during construction.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);
        return ActivatorUtilities.CreateInstance<LocalizationService>(Services);
    }
}
