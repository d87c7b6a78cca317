/*
 * Runs the earbuds' fit test. Setting IsActive sends a start or stop, and a FitTestDecoder result
 * fills each side's localized status and clears IsActive without sending a stop. Status updates
 * show a warning unless both earbuds are worn, and a disconnect clears IsActive. Handlers are
 * posted to the UI thread.
 */
using Avalonia.Threading;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// Runs the earbuds' fit test; it ends when the earbuds send each side's result.
/// </summary>
public partial class FitTestPageViewModel : BasePageViewModel
{
    private bool _isActive;
    [Reactive] private string? _warningText;
    [Reactive] private string _leftStatus = string.Empty;
    [Reactive] private string _rightStatus = string.Empty;

    public FitTestPageViewModel()
    {
        var connection = BluetoothConnection.Instance;
        connection.DecoderReceived += (_, decoder) => Dispatcher.UIThread.Post(() => Update(decoder));
        connection.Disconnected += (_, _) => Dispatcher.UIThread.Post(() => Update(null));
        Update(connection.Status);
    }

    public override string TitleKey => "mainpage_fit_test";

    public bool IsActive
    {
        get => _isActive;
        set
        {
            this.RaiseAndSetIfChanged(ref _isActive, value);
            // Old results are cleared on start so they are not shown beside a new run.
            if (value)
                LeftStatus = RightStatus = string.Empty;
            // Sent for both start and stop, with no check that the value changed.
            _ = BluetoothConnection.Instance.SendAsync(new FitTestEncoder(value));
        }
    }

    private void Update(BaseMessageDecoder? decoder)
    {
        switch (decoder)
        {
            case StatusUpdateDecoder status:
                // The warning shows whenever either earbud is not being worn.
                WarningText = status is { PlacementL: PlacementStates.Wearing, PlacementR: PlacementStates.Wearing }
                    ? null : Loc.Resolve("gft_warning");
                break;
            case FitTestDecoder result:
                LeftStatus = result.Left.GetLocalizedDescription();
                RightStatus = result.Right.GetLocalizedDescription();
                // Writing the field directly skips the setter, so ending on a result sends no stop
                // message to the earbuds.
                this.RaiseAndSetIfChanged(ref _isActive, false, nameof(IsActive));
                break;
            case null:
                // The same direct write on disconnect, where no message could be sent anyway.
                this.RaiseAndSetIfChanged(ref _isActive, false, nameof(IsActive));
                break;
        }
    }
}
