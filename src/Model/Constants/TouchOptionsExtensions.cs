/*
 * Gives TouchOptions a localized label and hand-written arrays of its values and names, so callers
 * need no reflection over the enum; all three methods must be kept in step with the enum by hand.
 */
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Constants;

public static class TouchOptionsExtensions
{
    /// <summary>
    /// Maps each member to the same key its attribute carries and resolves it through Loc.Resolve;
    /// an undefined value, such as (TouchOptions)42, falls to the discard arm and returns the
    /// literal "&lt;null&gt;".
    /// </summary>
    public static string GetLocalizedDescription(this TouchOptions value) => value switch
    {
        TouchOptions.Voice => Loc.Resolve("touchoption_voice"),
        TouchOptions.QuickAmbientSound => Loc.Resolve("touchoption_quickambientsound"),
        TouchOptions.Volume => Loc.Resolve("touchoption_volume"),
        TouchOptions.VolumeUp => Loc.Resolve("touchoption_volume_up"),
        TouchOptions.VolumeDown => Loc.Resolve("touchoption_volume_down"),
        TouchOptions.AmbientSound => Loc.Resolve("touchoption_ambientsound"),
        TouchOptions.SwitchNoiseControls => Loc.Resolve("touchoption_switch_noisecontrols"),
        TouchOptions.Spotify => Loc.Resolve("touchoption_spotify"),
        TouchOptions.Custom => Loc.Resolve("touchoption_custom"),
        _ => "<null>"
    };

    /// <summary>
    /// Returns a new array on each call, in declaration order, so index 8 is Custom; a caller may
    /// change it without affecting later calls.
    /// </summary>
    public static TouchOptions[] GetValues() =>
    [
        TouchOptions.Voice, TouchOptions.QuickAmbientSound, TouchOptions.Volume, TouchOptions.VolumeUp,
        TouchOptions.VolumeDown, TouchOptions.AmbientSound, TouchOptions.SwitchNoiseControls,
        TouchOptions.Spotify, TouchOptions.Custom
    ];

    /// <summary>
    /// The names come from nameof, so they follow renames, and they line up index for index with
    /// GetValues.
    /// </summary>
    public static string[] GetNames() =>
    [
        nameof(TouchOptions.Voice), nameof(TouchOptions.QuickAmbientSound), nameof(TouchOptions.Volume),
        nameof(TouchOptions.VolumeUp), nameof(TouchOptions.VolumeDown), nameof(TouchOptions.AmbientSound),
        nameof(TouchOptions.SwitchNoiseControls), nameof(TouchOptions.Spotify), nameof(TouchOptions.Custom)
    ];
}
