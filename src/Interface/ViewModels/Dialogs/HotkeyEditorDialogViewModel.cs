/*
 * Builds a Hotkey from four modifier flags, one optional key and an Event, starting from an
 * existing hotkey or from nothing. The Hotkey property makes a new object on each read, Preview
 * renders that object as text, and a PropertyChanged handler re-announces Preview whenever a
 * modifier or the key changes. Validate checks the built hotkey against Settings.Data.Hotkeys,
 * skipping the one being edited, and fills the localized error texts.
 */
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Utils;
using GalaxyBudsClient.Utils.Extensions;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Dialogs;

/// <summary>
/// Edits a hotkey: its modifiers, one key and the Event it runs.
/// </summary>
public partial class HotkeyEditorDialogViewModel : ReactiveObject
{
    /// <summary>
    /// Kept by reference so Validate can leave the edited hotkey out of the duplicate check; when
    /// it is null, every saved hotkey is compared.
    /// </summary>
    private readonly Hotkey? _original;
    [Reactive] private bool _control;
    [Reactive] private bool _shift;
    [Reactive] private bool _alt;
    [Reactive] private bool _win;
    [Reactive] private Keys? _key;
    [Reactive] private Event _action;
    [Reactive] private string? _errorTitle;
    [Reactive] private string? _errorMessage;

    /// <param name="hotkey">The hotkey to edit, or null for a new one.</param>
    public HotkeyEditorDialogViewModel(Hotkey? hotkey)
    {
        _original = hotkey;
        if (hotkey != null)
        {
            (Control, Shift, Alt, Win) = (hotkey.Modifier.Contains(ModifierKeys.Control), hotkey.Modifier.Contains(ModifierKeys.Shift),
                hotkey.Modifier.Contains(ModifierKeys.Alt), hotkey.Modifier.Contains(ModifierKeys.Win));
            // Only the first key of the existing hotkey is carried over; any further keys are
            // dropped when the hotkey is rebuilt.
            Key = hotkey.Keys.FirstOrDefault();
            Action = hotkey.Action;
        }
        // Preview is computed, so without this handler a binding would not refresh when a modifier
        // or the key changes; Action is left out because the preview does not show it.
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName is nameof(Control) or nameof(Shift) or nameof(Alt) or nameof(Win) or nameof(Key))
                this.RaisePropertyChanged(nameof(Preview));
        };
    }

    public IEnumerable<Keys> KeySource { get; } = Enum.GetValues<Keys>();

    public string Preview => Hotkey.Keys.AsHotkeyString(Hotkey.Modifier);

    /// <summary>
    /// Modifiers always come out in the order Control, Shift, Alt, Win, whatever order they were
    /// ticked in: with Shift and Control set and Key A, Modifier is [Control, Shift] and Keys is
    /// [A].
    /// </summary>
    public Hotkey Hotkey => new()
    {
        Modifier = new[] { (Control, ModifierKeys.Control), (Shift, ModifierKeys.Shift), (Alt, ModifierKeys.Alt), (Win, ModifierKeys.Win) }
            .Where(m => m.Item1).Select(m => m.Item2).ToList(),
        Keys = Key is { } key ? [key] : [],
        Action = Action
    };

    /// <summary>
    /// Sets ErrorTitle and ErrorMessage to what is wrong: no key, no modifier, no action, or the
    /// combination of another hotkey. Returns whether the hotkey is valid.
    /// </summary>
    public bool Validate()
    {
        var hotkey = Hotkey;
        // The checks run in order and the first failure wins: with neither a key nor a modifier
        // set, only the missing-key message is shown.
        var (title, message) = Key == null ? ("hotkey_edit_invalid", "hotkey_edit_invalid_desc")
            : !hotkey.Modifier.Any() ? ("hotkey_edit_invalid", "hotkey_edit_invalid_mod")
            : Action == Event.None ? ("hotkey_edit_invalid_action", "hotkey_edit_invalid_action_desc")
            : Settings.Data.Hotkeys.Any(h => h != _original && ActionRunner.IsCombination(h, hotkey.Modifier, hotkey.Keys))
                ? ("hotkey_add_error", "hotkey_add_error_duplicate")
                : ((string?)null, (string?)null);
        ErrorTitle = title == null ? null : Loc.Resolve(title);
        ErrorMessage = message == null ? null : Loc.Resolve(message);
        // Title and message are null together, so the message alone decides validity.
        return message == null;
    }
}
