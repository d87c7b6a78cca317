/*
 * Holds one hotkey binding: an event action plus modifier and key collections, exposed as
 * ReactiveUI properties that raise change notifications, with display strings built from their
 * current values.
 */
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Platform.Interfaces;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Utils.Extensions;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Model;

public partial class Hotkey : ReactiveObject, IHotkey
{
    [Reactive] private Event _action;
    [Reactive] private IEnumerable<ModifierKeys> _modifier = [];
    [Reactive] private IEnumerable<Keys> _keys = [];
    internal string ActionName => Action.GetLocalizedDescription();
    internal string HotkeyName => Keys.AsHotkeyString(Modifier);
    public override string ToString() => $"{Keys.AsHotkeyString(Modifier)}: {Action.GetLocalizedDescription()}";
    /// <summary>
    /// Each access builds a new instance, so callers never share one mutable empty hotkey.
    /// </summary>
    public static Hotkey Empty => new();
}
