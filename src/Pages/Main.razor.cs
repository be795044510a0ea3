/*
 * Main chat page code: the user's question goes to the chat service, which returns the full reply
 * at once, and a timer then reveals that reply one character per tick. _response holds the full
 * reply and _userResponse the part shown so far, so SendRequest must set _response before
 * StartResponseWriter runs. When the reveal ends, the shown text is saved to history and the input
 * field regains focus.
 */
using CatGPTApp.Contracts;
using CatGPTApp.Models;
using System.Timers;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

using CatGPTApp.Resources.Languages;

using MudBlazor;

namespace CatGPTApp.Pages;

public partial class Main
{
    [Inject] private IStringLocalizer<AppLocalization> _localizer { get; set; } = default!;
    [Inject] private IChatService _chatService { get; set; } = default!;

    private string _userInput { get; set; } = default!;
    private string _userResponse { get; set; } = default!;
    private string _response { get; set; } = default!;

    private bool _showTutorial { get; set; } = true;
    private bool _isResponseInLoading { get; set; } = false;

    private System.Timers.Timer _responseWriterTimer = new();
    private MudTextField<string> _inputTextBox = new();

    protected override void OnInitialized()
    {
        // The tutorial shows only while the history is empty.
        _showTutorial = _chatService.ChatHistory.Count() <= 0;
    }

    public async Task SendRequestKeyPress(KeyboardEventArgs e)
    {
        if (e.Key == "Enter" || e.Key == "NumpadEnter")
        {
            await SendRequest();
        }
    }

    private async Task SendRequest()
    {
        // Null, empty or whitespace-only input sends nothing.
        if (string.IsNullOrEmpty(_userInput) || string.IsNullOrWhiteSpace(_userInput)) { return; }

        _showTutorial = false;
        _isResponseInLoading = true;
        _response = _chatService.PleaseAnswearMyQuestion(_userInput);
        _chatService.SaveRequest(_userInput);
        _userInput = "";
        _userResponse = "";

        StartResponseWriter();

        // Hosted on a server, MudBlazor keeps the text of a focused field, and the change event that
        // Enter raises restores it. Once the field has lost focus, that event is handled and the text
        // can be cleared. The writer focuses the field again when the reply is typed.
        await _inputTextBox.BlurAsync();
        await _inputTextBox.Clear();
    }

    private void StartResponseWriter()
    {
        // Each request gets a fresh timer. With AutoReset off it fires once per enabling, and the
        // handler re-enables it after each character, so a 50-character reply takes about 2
        // seconds at 40 ms.
        _responseWriterTimer = new System.Timers.Timer();
        _responseWriterTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
        _responseWriterTimer.Interval = 40;
        _responseWriterTimer.Enabled = true;
        _responseWriterTimer.AutoReset = false;

        _isResponseInLoading = true;
    }

    private void OnTimedEvent(object source, ElapsedEventArgs e)
    {
        // Elapsed runs on a thread-pool thread; InvokeAsync moves the state changes and
        // StateHasChanged onto the component's dispatcher.
        InvokeAsync(() =>
        {
            var userResponseLength = _userResponse.Length;
            // For a reply "Meow", four ticks append M, e, o and w; the fifth finds the lengths
            // equal and finishes.
            if (userResponseLength < _response.Length)
            {
                _userResponse += _response[userResponseLength];
                _responseWriterTimer.Enabled = true;
                StateHasChanged();

            }
            else
            {
                // Here the shown text equals the full reply, so the whole reply is saved.
                _chatService.SaveResponse(_userResponse);

                _isResponseInLoading = false;
                _responseWriterTimer.Enabled = false;
                _userResponse = "";
                _inputTextBox.FocusAsync();
                StateHasChanged();
            }
        });
    }
}
