/*
 * Turns each Event into an action. Some run directly: connecting, window, popup and tray updates
 * on the UI thread, and media keys through X11. The rest become a message encoder, built from the
 * earbuds' last status and the device spec, which the Bluetooth connection sends.
 */
using Avalonia.Threading;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Platform.Linux;

namespace GalaxyBudsClient.Utils;

/// <summary>
/// Runs each Event, whoever raises it: hotkeys, custom touch actions, the Bixby remap, the tray menu
/// and EventDispatcherAction.
/// </summary>
public class EventDispatcher
{
    public static EventDispatcher Instance { get; } = new();

    /// <summary>
    /// The task is discarded; callers that must await completion or see a failure use
    /// DispatchAsync.
    /// </summary>
    public void Dispatch(Event e, object? arg = null) => _ = DispatchAsync(e, arg);

    /// <summary>
    /// Device events act on the connected earbuds' last reported state and do nothing without it; the
    /// window, popup and tray events run on the UI thread, media keys go to the desktop through X11.
    /// SetNoiseControlState takes its NoiseControlModes as arg.
    /// </summary>
    public Task DispatchAsync(Event e, object? arg = null)
    {
        var connection = BluetoothConnection.Instance;
        // These events need no device status, so they are handled before the status check.
        switch (e)
        {
            case Event.Connect:
                return connection.ConnectAsync();
            case Event.ToggleManagerVisibility:
                return Dispatcher.UIThread.InvokeAsync(TrayManager.ToggleManagerVisibility).GetTask();
            case Event.ShowBatteryPopup:
                return Dispatcher.UIThread.InvokeAsync(BatteryPopup.ShowPopup).GetTask();
            case Event.UpdateTrayIcon:
                return Dispatcher.UIThread.InvokeAsync(TrayManager.Instance.Update).GetTask();
            // Play and TogglePlayPause both send XF86AudioPlay, and only Pause sends
            // XF86AudioPause; whether the send succeeded is ignored.
            case Event.TogglePlayPause or Event.Play or Event.Pause:
                X11Keyboard.Instance.SendMediaKey(e == Event.Pause ? "XF86AudioPause" : "XF86AudioPlay");
                return Task.CompletedTask;
        }
        // Without a reported status every later event does nothing, even PairingMode, which reads
        // no state.
        if (connection.Status is not { } s)
            return Task.CompletedTask;
        var spec = connection.DeviceSpec;
        // Toggles invert the current state; AmbientToggle sends Off in ambient mode and
        // AmbientSound otherwise. Volume stays within 0 and MaximumAmbientVolume.
        // EqualizerNextPreset wraps, so preset 4 of 5 gives 0, and Math.Max keeps the divisor at 1
        // or more. StartStopFind starts a search when no FindMyBuds state was decoded.
        BaseMessageEncoder? encoder = e switch
        {
            Event.AmbientToggle => new SetNoiseControlModeEncoder(
                s.NoiseControlMode == NoiseControlModes.AmbientSound ? NoiseControlModes.Off : NoiseControlModes.AmbientSound),
            Event.AncToggle => new SetNoiseControlModeEncoder(
                s.NoiseControlMode == NoiseControlModes.NoiseReduction ? NoiseControlModes.Off : NoiseControlModes.NoiseReduction),
            Event.SetNoiseControlState when arg is NoiseControlModes mode => new SetNoiseControlModeEncoder(mode),
            Event.AmbientVolumeUp => new SetAmbientVolumeEncoder(Math.Min(s.AmbientSoundVolume + 1, spec.MaximumAmbientVolume)),
            Event.AmbientVolumeDown => new SetAmbientVolumeEncoder(Math.Max(s.AmbientSoundVolume - 1, 0)),
            Event.SwitchAncSensitivity => new SetAncLevelEncoder(!s.IsAncLevelHigh),
            Event.SwitchAncOne => new SetNcWithOneEarbudEncoder(!s.IsNcWithOneEarbudAllowed),
            Event.EqualizerToggle => new SetEqualizerEncoder(!s.IsEqEnabled, s.EqPreset),
            Event.EqualizerNextPreset => new SetEqualizerEncoder(true, (s.EqPreset + 1) % Math.Max(spec.EqPresets, 1)),
            Event.LockTouchpadToggle => new SetTouchpadLockEncoder(!s.IsTouchpadLocked),
            Event.StartStopFind => new FindMyBudsEncoder(connection.Latest<FindMyBudsStateDecoder>()?.IsSearching != true),
            Event.StartFind => new FindMyBudsEncoder(true),
            Event.StopFind => new FindMyBudsEncoder(false),
            Event.ToggleDoubleEdgeTouch => new SetDoubleEdgeTouchEncoder(!s.IsDoubleEdgeTouchEnabled),
            Event.ToggleConversationDetect => new SetVoiceDetectEncoder(!s.IsVoiceDetectEnabled, s.VoiceDetectTimeout),
            Event.PairingMode => new PairingModeEncoder(),
            _ => null
        };
        // Events with no case, and SetNoiseControlState without a NoiseControlModes arg, give no
        // encoder and complete at once.
        return encoder == null ? Task.CompletedTask : connection.SendAsync(encoder);
    }
}
