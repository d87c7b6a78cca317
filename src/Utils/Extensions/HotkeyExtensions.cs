using GalaxyBudsClient.Model;
using GalaxyBudsClient.Platform.Model;

namespace GalaxyBudsClient.Utils.Extensions;

public static class HotkeyExtensions
{
    /// <summary>
    /// The modifiers, then the keys, joined by '+': "Control+Shift+A".
    /// </summary>
    public static string AsHotkeyString(this IEnumerable<GalaxyBudsClient.Model.Keys> keys, IEnumerable<ModifierKeys> modifiers) =>
        string.Join("+", modifiers.Select(m => m.ToString()).Concat(keys.Select(k => k.ToString())));
}
