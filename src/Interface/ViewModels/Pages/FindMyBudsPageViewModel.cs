/*
 * Drives the earbuds' search sound and the mute state of each side. The setters send to the
 * earbuds at once, while incoming FindMyBudsStateDecoder messages write the fields directly, so
 * received state is never echoed back. Status updates only set a warning about worn earbuds, and a
 * disconnect resets every flag to false. Every handler is posted to the UI thread.
 */
using System.Runtime.CompilerServices;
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
/// Starts and stops the earbuds' search sound and mutes each side. What is shown is what the earbuds
/// report: they end a search on their own when an earbud is worn again.
/// </summary>
public partial class FindMyBudsPageViewModel : BasePageViewModel
{
    private bool _isSearching, _isLeftMuted, _isRightMuted;
    [Reactive] private string? _warningText;

    public FindMyBudsPageViewModel()
    {
        var connection = BluetoothConnection.Instance;
        connection.DecoderReceived += (_, decoder) => Dispatcher.UIThread.Post(() => Update(decoder));
        connection.Disconnected += (_, _) => Dispatcher.UIThread.Post(() => Update(null));
        // Seeds the search state first and then the warning; a null result is handled like a
        // disconnect and sets all flags to false.
        Update(connection.Latest<FindMyBudsStateDecoder>());
        Update(connection.Status);
    }

    public override string TitleKey => "fmg_header";

    public bool IsSearching
    {
        get => _isSearching;
        set
        {
            this.RaiseAndSetIfChanged(ref _isSearching, value);
            // Sent on every assignment, even when the value is unchanged.
            _ = BluetoothConnection.Instance.SendAsync(new FindMyBudsEncoder(value));
        }
    }

    public bool IsLeftMuted { get => _isLeftMuted; set => SetMuted(ref _isLeftMuted, value); }
    public bool IsRightMuted { get => _isRightMuted; set => SetMuted(ref _isRightMuted, value); }

    private void SetMuted(ref bool field, bool value, [CallerMemberName] string? name = null)
    {
        this.RaiseAndSetIfChanged(ref field, value, name);
        // Both sides are always sent together, and the ref field already holds the new value:
        // setting IsRightMuted to true while left is unmuted sends (false, true).
        _ = BluetoothConnection.Instance.SendAsync(new MuteEarbudEncoder(_isLeftMuted, _isRightMuted));
    }

    private void Update(BaseMessageDecoder? decoder)
    {
        if (decoder is StatusUpdateDecoder status)
        {
            // The search sound is loud: warn about each earbud still in an ear.
            bool left = status.PlacementL == PlacementStates.Wearing, right = status.PlacementR == PlacementStates.Wearing;
            // Both earbuds worn gives a single combined message instead of two.
            WarningText = left && right ? Loc.Resolve("fmg_warning_both")
                : left ? Loc.Resolve("fmg_warning_left")
                : right ? Loc.Resolve("fmg_warning_right") : null;
        }
        else if (decoder is FindMyBudsStateDecoder or null)
        {
            var state = decoder as FindMyBudsStateDecoder;
            // The fields are written directly with the property name so that bindings update
            // without running the setters, which would send the state back.
            this.RaiseAndSetIfChanged(ref _isSearching, state?.IsSearching ?? false, nameof(IsSearching));
            this.RaiseAndSetIfChanged(ref _isLeftMuted, state?.IsLeftMuted ?? false, nameof(IsLeftMuted));
            this.RaiseAndSetIfChanged(ref _isRightMuted, state?.IsRightMuted ?? false, nameof(IsRightMuted));
        }
    }
}
