using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Utils.Extensions;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Dialogs;

/// <summary>
/// Records the next key combination pressed: it ends when every key is released again.
/// </summary>
public static class HotkeyRecorderDialog
{
    /// <returns>The modifiers and keys pressed (Action unset), or null when cancelled.</returns>
    public static async Task<Hotkey?> RecordAsync()
    {
        var preview = new TextBlock { Text = Loc.Resolve("hotrec_empty"), FontWeight = Avalonia.Media.FontWeight.SemiBold };
        var dialog = new ContentDialog
        {
            Title = Loc.Resolve("cact_hotkey_param"),
            CloseButtonText = Loc.Resolve("cancel"),
            Content = new StackPanel
            {
                Spacing = 12,
                Children = { new TextBlock { Text = Loc.Resolve("hotrec_content") }, preview, new TextBlock { Text = Loc.Resolve("hotrec_note") } }
            }
        };
        var held = new HashSet<Key>();
        var modifiers = new List<ModifierKeys>();
        var keys = new List<Keys>();
        Hotkey? result = null;

        dialog.AddHandler(InputElement.KeyDownEvent, (_, e) =>
        {
            e.Handled = true;
            held.Add(e.Key);
            foreach (var (flag, modifier) in new[] { (KeyModifiers.Control, ModifierKeys.Control), (KeyModifiers.Shift, ModifierKeys.Shift),
                         (KeyModifiers.Alt, ModifierKeys.Alt), (KeyModifiers.Meta, ModifierKeys.Win) })
                if (e.KeyModifiers.HasFlag(flag) && !modifiers.Contains(modifier))
                    modifiers.Add(modifier);
            if (ToKey(e.Key) is { } key && !keys.Contains(key))
                keys.Add(key);
            preview.Text = keys.AsHotkeyString(modifiers);
        }, RoutingStrategies.Tunnel);
        dialog.AddHandler(InputElement.KeyUpEvent, (_, e) =>
        {
            e.Handled = true;
            held.Remove(e.Key);
            if (held.Count > 0 || keys.Count == 0)
                return;
            result = new Hotkey { Modifier = modifiers, Keys = keys };
            dialog.Hide();
        }, RoutingStrategies.Tunnel);

        await dialog.ShowAsync(TopLevel.GetTopLevel(MainView.Instance));
        return result;
    }

    private static Keys? ToKey(Key key) => key switch
    {
        Key.Enter => Keys.Enter,
        Key.PageUp => Keys.PageUp,
        Key.PageDown => Keys.PageDown,
        Key.PrintScreen => Keys.PrintScreen,
        Key.Apps => Keys.Menu,
        _ => Enum.TryParse<Keys>(key.ToString(), out var k) && !char.IsDigit(key.ToString()[0]) ? k : null
    };
}
