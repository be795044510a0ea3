/*
 * Settings page code that preselects the current language from the localization service when the
 * page starts.
 */
using CatGPTApp.Contracts;
using CatGPTApp.Resources.Languages;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;

namespace CatGPTApp.Pages;

public partial class Settings
{
    [Inject] private IStringLocalizer<AppLocalization> _localizer { get; set; } = default!;
    [Inject] private ILocalizationService _localizationService { get; set; } = default!;

    private string _selectedLanguage { get; set; } = default!;

    protected override void OnInitialized()
    {
        // Read once on initialization; this code does not refresh it afterwards.
        _selectedLanguage = _localizationService.GetCurrentLanguage();
        base.OnInitialized();
    }
}
