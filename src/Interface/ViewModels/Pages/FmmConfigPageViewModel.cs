/*
 * Shows the SmartThings Find fields the earbuds hold and lets the user clear them. On navigation
 * the page first fills from the last SmartThingsFindDecoder the connection kept, then asks for a
 * fresh one. Every later answer is posted to the UI thread and copied into the reactive
 * properties. DoDataClear sets _clearing before sending, so the next answer after a clear request
 * is the one that shows a success or failure dialog, chosen by its Result.
 */
using System.Windows.Input;
using Avalonia.Threading;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// The SmartThings Find data stored on the earbuds, read when the page opens, and its removal.
/// </summary>
public partial class FmmConfigPageViewModel : BasePageViewModel
{
    [Reactive] private bool _isLinked;
    [Reactive] private string _iv = string.Empty;
    [Reactive] private string _secretKey = string.Empty;
    [Reactive] private string _token = string.Empty;
    [Reactive] private string _region = string.Empty;
    /// <summary>
    /// Set by DoDataClear and reset by the next Update, so an answer to a plain read never opens
    /// the dialog.
    /// </summary>
    private bool _clearing;

    public FmmConfigPageViewModel()
    {
        BluetoothConnection.Instance.DecoderReceived += (_, decoder) =>
        {
            if (decoder is SmartThingsFindDecoder data)
                Dispatcher.UIThread.Post(() => Update(data));
        };
        DoDataClear = ReactiveCommand.Create(() =>
        {
            _clearing = true;
            _ = BluetoothConnection.Instance.SendAsync(new SmartThingsFindEncoder(clear: true));
        });
    }

    public override string TitleKey => "smart_things_find";

    public ICommand DoDataClear { get; }

    public override void OnNavigatedTo(object? parameter)
    {
        if (BluetoothConnection.Instance.Latest<SmartThingsFindDecoder>() is { } data)
            Update(data);
        _ = BluetoothConnection.Instance.SendAsync(new SmartThingsFindEncoder());
    }

    private void Update(SmartThingsFindDecoder data)
    {
        (IsLinked, Iv, SecretKey, Token, Region) = (data.IsLinked, data.Iv, data.SecretKey, data.Token, data.Region);
        // Answers to reads stop here, once the fields are copied.
        if (!_clearing)
            return;
        _clearing = false;
        _ = data.Result == SdkEarbudResult.Success
            ? Utils.Interface.Dialogs.ShowMessage(Loc.Resolve("smart_things_find_write_ok"), Loc.Resolve("smart_things_find_write_ok_desc"))
            : Utils.Interface.Dialogs.ShowMessage(Loc.Resolve("error"), Loc.Resolve("smart_things_find_write_fail"));
    }
}
