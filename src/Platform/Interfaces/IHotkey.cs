/*
 * A hotkey binding: the Event to dispatch for these modifiers and keys.
 */
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Platform.Model;

namespace GalaxyBudsClient.Platform.Interfaces;

public interface IHotkey
{
    Event Action { get; }
    IEnumerable<ModifierKeys> Modifier { get; }
    IEnumerable<Keys> Keys { get; }
}
