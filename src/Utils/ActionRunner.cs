using System.ComponentModel;
using System.Diagnostics;
using Avalonia.Threading;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Platform.Interfaces;
using GalaxyBudsClient.Platform.Linux;
using GalaxyBudsClient.Platform.Model;

namespace GalaxyBudsClient.Utils;

/// <summary>
/// Runs what the user bound to the earbuds and the keyboard: the custom action of a side tapped on the
/// earbuds, the Bixby remap event on a voice wake-up and the Event of a pressed hotkey.
/// </summary>
public class ActionRunner
{
    public static ActionRunner Instance { get; } = new();

    private bool _started;

    public void Start()
    {
        if (_started)
            return;
        _started = true;
        BluetoothConnection.Instance.MessageReceived += OnMessageReceived;
        BluetoothConnection.Instance.DecoderReceived += OnDecoderReceived;
        X11Keyboard.Instance.HotkeyPressed += (modifiers, keys) => Dispatcher.UIThread.Post(() => OnHotkeyPressed(modifiers, keys));
        RegisterHotkeys();
    }

    /// <summary>Registers every hotkey of Settings.Data again; returns those that failed, with the reason.</summary>
    public Dictionary<Hotkey, X11Keyboard.GrabResult> RegisterHotkeys()
    {
        X11Keyboard.Instance.UnregisterAll();
        return Settings.Data.Hotkeys.Select(h => (Hotkey: h, Result: X11Keyboard.Instance.Register(h.Modifier, h.Keys)))
            .Where(r => r.Result != X11Keyboard.GrabResult.Ok)
            .ToDictionary(r => r.Hotkey, r => r.Result);
    }

    /// <summary>Dispatches the Event of the hotkey with exactly these modifiers and keys.</summary>
    public void OnHotkeyPressed(IEnumerable<ModifierKeys> modifiers, IEnumerable<Keys> keys)
    {
        if (Settings.Data.Hotkeys.FirstOrDefault(h => IsCombination(h, modifiers, keys)) is { } hotkey)
            EventDispatcher.Instance.Dispatch(hotkey.Action);
    }

    /// <summary>Whether the hotkey has these modifiers and keys, in any order.</summary>
    public static bool IsCombination(IHotkey hotkey, IEnumerable<ModifierKeys> modifiers, IEnumerable<Keys> keys) =>
        hotkey.Modifier.ToHashSet().SetEquals(modifiers) && hotkey.Keys.ToHashSet().SetEquals(keys);

    public static void Run(CustomAction? action)
    {
        switch (action?.Action)
        {
            case CustomActions.Event when Enum.TryParse<Event>(action.Parameter, out var e):
                EventDispatcher.Instance.Dispatch(e);
                break;
            case CustomActions.TriggerHotkey:
                X11Keyboard.Instance.SendCombination(action.Parameter);
                break;
            case CustomActions.RunExternalProgram:
                try
                {
                    Process.Start(new ProcessStartInfo(action.Parameter) { UseShellExecute = !OperatingSystem.IsLinux() })?.Dispose();
                }
                catch (Win32Exception ex)
                {
                    Console.Error.WriteLine($"Custom action: cannot start {action.Parameter}: {ex.Message}");
                }
                break;
        }
    }

    private void OnMessageReceived(object? sender, DeviceMessage message)
    {
        if (message.Id == MsgIds.VoiceWakeUp)
            EventDispatcher.Instance.Dispatch(Settings.Data.BixbyRemapEvent);
    }

    private void OnDecoderReceived(object? sender, BaseMessageDecoder decoder)
    {
        if (decoder is TouchActionDecoder touch)
            Run(touch.Side == Devices.L ? Settings.Data.CustomActionLeft : Settings.Data.CustomActionRight);
    }
}
