/*
 * Sets up an interactive server-rendered Blazor app with MudBlazor and localization, then restores
 * the saved language once before serving requests. The language service is a single shared
 * instance, while each scope gets its own chat service and history.
 */
using CatGPTApp;
using CatGPTApp.Contracts;
using CatGPTApp.Services;
using MudBlazor.Services;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddMudServices();
builder.Services.AddLocalization();
builder.Services.AddSingleton<ILocalizationService, LocalizationService>();
builder.Services.AddScoped<IChatService, ChatService>();

var app = builder.Build();
app.Services.GetRequiredService<ILocalizationService>().Load();

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();
