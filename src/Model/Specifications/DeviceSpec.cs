/*
 * Describes each earbud model's features and setting limits in one fixed table built from shared
 * feature groups, and looks a model up in it. BluetoothConnection asks FindByModel for the
 * connected model and checks features through Supports. A model missing from the table, or NULL,
 * gets the first row, which supports nothing and has every limit at 0.
 */
using GalaxyBudsClient.Model.Constants;
using static GalaxyBudsClient.Model.Specifications.Features;

namespace GalaxyBudsClient.Model.Specifications;

/// <summary>
/// What one model can do and the limits of its settings (volumes run from 0 to their maximum, EQ
/// presets from 0 to EqPresets - 1).
/// </summary>
public record DeviceSpec(Models Device, int MaximumAmbientVolume, int MaximumLeftRightAmbientVolume, int EqPresets, Features[] Features)
{
    /// <summary>
    /// A linear search of the array; a feature listed twice still counts as supported once.
    /// </summary>
    public bool Supports(Features feature) => Features.Contains(feature);
}

/// <summary>
/// FindByModel returns the first matching row, so a model listed twice uses its earlier row.
/// </summary>
public static class DeviceSpecHelper
{
    /// <summary>
    /// The groups build on each other: NoiseControl spreads Ambient and Recent spreads
    /// NoiseControl, so Recent holds AmbientSound, AmbientSoundVolume, Anc,
    /// NoiseControlsWithOneEarbud, StereoPan, FitTest, SmartThingsFind and BixbyWakeUp.
    /// </summary>
    private static readonly Features[] Ambient = [AmbientSound, AmbientSoundVolume];
    /// <summary>
    /// Static fields initialize in textual order, so each group must stay below the groups it
    /// spreads; moved above them, the spread would read null and throw during type initialization.
    /// </summary>
    private static readonly Features[] NoiseControl = [..Ambient, Anc, NoiseControlsWithOneEarbud];
    private static readonly Features[] Recent = [..NoiseControl, StereoPan, FitTest, SmartThingsFind, BixbyWakeUp];
    /// <summary>
    /// Diagnostics holds four features and is spread whole into each model row that has it.
    /// </summary>
    private static readonly Features[] Diagnostics = [CradleSerialNumber, BuildInfo, DebugSku, BatteryType];

    /// <summary>
    /// Specs[0] must stay the NULL row, because FindByModel falls back to it; each row gives the
    /// ambient volume maximum, the left/right ambient volume maximum, the EQ preset count and the
    /// features, so an EqPresets of 5 means presets 0 to 4.
    /// </summary>
    private static readonly DeviceSpec[] Specs =
    [
        new(Models.NULL, 0, 0, 0, []),
        new(Models.Buds, 4, 0, 5, [..Ambient, AmbientVoiceFocus, DoubleEdgeTouch]),
        new(Models.BudsPlus, 2, 0, 5, [..Ambient, AmbientExtraLoud, DoubleEdgeTouch, BixbyWakeUp]),
        new(Models.BudsLive, 0, 0, 5, [Anc, StereoPan, DoubleEdgeTouch, BixbyWakeUp, SmartThingsFind]),
        new(Models.BudsPro, 4, 0, 5, [..Recent, AncNoiseReductionLevels, DetectConversations, DoubleEdgeTouch]),
        new(Models.Buds2, 3, 4, 5, [..Recent, AmbientCustomize]),
        new(Models.Buds2Pro, 3, 4, 5, [..Recent, AmbientCustomize, AmbientExtraLoud, AmbientVoiceFocus, AncNoiseReductionLevels, DetectConversations, ..Diagnostics]),
        new(Models.BudsFe, 2, 0, 5, [..NoiseControl, StereoPan, FitTest, SmartThingsFind]),
        new(Models.BudsCore, 2, 0, 5, [..NoiseControl, StereoPan]),
        new(Models.Buds3, 0, 0, 5, [Anc, StereoPan, FitTest, SmartThingsFind, BixbyWakeUp, ..Diagnostics]),
        new(Models.Buds3Pro, 4, 4, 5, [..Recent, AmbientCustomize, AncNoiseReductionLevels, DetectConversations, ..Diagnostics]),
        new(Models.Buds3Fe, 3, 0, 5, [..Recent, ..Diagnostics]),
        new(Models.Buds4, 3, 4, 5, [..Recent, AmbientCustomize, DetectConversations, ..Diagnostics]),
        new(Models.Buds4Pro, 4, 4, 5, [..Recent, AmbientCustomize, AmbientExtraLoud, AmbientVoiceFocus, AncNoiseReductionLevels, DetectConversations, ..Diagnostics]),
    ];

    /// <summary>
    /// The specification of a model; one that supports nothing for NULL and unknown values.
    /// </summary>
    public static DeviceSpec FindByModel(Models model) => Specs.FirstOrDefault(s => s.Device == model) ?? Specs[0];
}
