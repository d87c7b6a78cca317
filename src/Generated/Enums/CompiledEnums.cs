/*
 * Maps a runtime enum Type to that enum's display text, its values or its names. Each of the three
 * methods switches on type.FullName and forwards to the matching per-enum Extensions class. All
 * three switches list the same enum types in the same order. An enum added to one switch must be
 * added to the other two, or it will work for one lookup and fail for another. The methods share
 * no state and need no call order. Unlisted types differ by method: descriptions fall back to
 * "<unknown>", while values and names throw ArgumentOutOfRangeException.
 */
using System;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Generated.Enums;

/// <summary>
/// Static and field-free, so every result depends only on the arguments. The string constants in
/// the switches are the whole lookup table, and they must equal Type.FullName exactly, case
/// included.
/// </summary>
internal static class CompiledEnums
{
	/// <summary>
	/// Returns display text for a boxed enum value, with its Type passed separately, so the caller
	/// must pass a matching pair. With type = typeof(Themes) but value a boxed Locales member, the
	/// Themes arm's cast yields null and the result is the Locales member name, not a localized
	/// Themes text. For the ToString-only arms, a value with no defined member, such as (Models)99,
	/// prints as "99". An unlisted type does not throw but gives "&lt;unknown&gt;". A type whose
	/// FullName is null, such as a generic type parameter, lands there too, since null matches no
	/// string constant.
	/// </summary>
	public static string GetDescriptionByType(Type type, object value)
	{
		// The match is on the exact FullName string, so renaming or moving an enum to another
		// namespace silently drops it to the fallback arm. A nested type such as
		// FitTestDecoder.Result is written here with a plus sign ("FitTestDecoder+Result"), as
		// Type.FullName reports it. The `value as X?` cast gives null when value is not a boxed X,
		// for example a boxed int, and the arm then falls back to value.ToString(). MsgIds,
		// MsgTypes, SdkEarbudResult, Models and DeviceIds always use ToString, so they show the
		// raw member name or number. The other enums use GetDescription or
		// GetLocalizedDescription. A null value with a listed type throws on value.ToString(),
		// because the fallback dereferences it.
		return type.FullName switch
		{
			"GalaxyBudsClient.Message.Decoder.FitTestDecoder+Result" => (value as GalaxyBudsClient.Message.Decoder.FitTestDecoder.Result?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Message.Decoder.FitTestDecoder.Result
			"GalaxyBudsClient.Message.MsgIds" => value.ToString(), // GalaxyBudsClient.Message.MsgIds
			"GalaxyBudsClient.Message.MsgTypes" => value.ToString(), // GalaxyBudsClient.Message.MsgTypes
			"GalaxyBudsClient.Message.SdkEarbudResult" => value.ToString(), // GalaxyBudsClient.Message.SdkEarbudResult
			"GalaxyBudsClient.Model.Constants.BixbyLanguages" => (value as GalaxyBudsClient.Model.Constants.BixbyLanguages?)?.GetDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.BixbyLanguages
			"GalaxyBudsClient.Model.Constants.Locales" => (value as GalaxyBudsClient.Model.Constants.Locales?)?.GetDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.Locales
			"GalaxyBudsClient.Model.Constants.TemperatureUnits" => (value as GalaxyBudsClient.Model.Constants.TemperatureUnits?)?.GetDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.TemperatureUnits
			"GalaxyBudsClient.Model.Constants.Themes" => (value as GalaxyBudsClient.Model.Constants.Themes?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.Themes
			"GalaxyBudsClient.Model.Constants.PopupPlacement" => (value as GalaxyBudsClient.Model.Constants.PopupPlacement?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.PopupPlacement
			"GalaxyBudsClient.Model.Constants.VoiceDetectTimeouts" => (value as GalaxyBudsClient.Model.Constants.VoiceDetectTimeouts?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.VoiceDetectTimeouts
			"GalaxyBudsClient.Model.Constants.Models" => value.ToString(), // GalaxyBudsClient.Model.Constants.Models
			"GalaxyBudsClient.Model.Constants.DeviceIds" => value.ToString(), // GalaxyBudsClient.Model.Constants.DeviceIds
			"GalaxyBudsClient.Model.Constants.PlacementStates" => (value as GalaxyBudsClient.Model.Constants.PlacementStates?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.PlacementStates
			"GalaxyBudsClient.Model.Constants.LegacyWearStates" => (value as GalaxyBudsClient.Model.Constants.LegacyWearStates?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.LegacyWearStates
			"GalaxyBudsClient.Model.Constants.DevicesInverted" => (value as GalaxyBudsClient.Model.Constants.DevicesInverted?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.DevicesInverted
			"GalaxyBudsClient.Model.Constants.Devices" => (value as GalaxyBudsClient.Model.Constants.Devices?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.Devices
			"GalaxyBudsClient.Model.Constants.NoiseControlModes" => (value as GalaxyBudsClient.Model.Constants.NoiseControlModes?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.NoiseControlModes
			"GalaxyBudsClient.Model.Constants.NoiseControlCycleModes" => (value as GalaxyBudsClient.Model.Constants.NoiseControlCycleModes?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.NoiseControlCycleModes
			"GalaxyBudsClient.Model.Constants.TouchOptions" => (value as GalaxyBudsClient.Model.Constants.TouchOptions?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.TouchOptions
			"GalaxyBudsClient.Model.Constants.DynamicTrayIconModes" => (value as GalaxyBudsClient.Model.Constants.DynamicTrayIconModes?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.DynamicTrayIconModes
			"GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpans" => (value as GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpans?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpans
			"GalaxyBudsClient.Model.Constants.BatteryHistoryOverlays" => (value as GalaxyBudsClient.Model.Constants.BatteryHistoryOverlays?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.BatteryHistoryOverlays
			"GalaxyBudsClient.Model.Constants.BatteryHistoryTools" => (value as GalaxyBudsClient.Model.Constants.BatteryHistoryTools?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Constants.BatteryHistoryTools
			"GalaxyBudsClient.Model.CustomActions" => (value as GalaxyBudsClient.Model.CustomActions?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.CustomActions
			"GalaxyBudsClient.Model.Event" => (value as GalaxyBudsClient.Model.Event?)?.GetLocalizedDescription() ?? value.ToString(), // GalaxyBudsClient.Model.Event
			_ => "<unknown>",
		} ?? "<unknown>";
	}

	/// <summary>
	/// Returns the members of the enum named by type, taken from that enum's Extensions.GetValues.
	/// The result is typed object, so a caller gets no element type from this method and must cast
	/// it to whatever that GetValues returns. An unlisted type throws ArgumentOutOfRangeException
	/// with parameter name "type" and the FullName in the message. For a type whose FullName is
	/// null, the concatenation inserts nothing, giving "Unknown enum type ''". A null type throws
	/// NullReferenceException on type.FullName before any arm is tried.
	/// </summary>
	public static object GetValuesByType(Type type)
	{
		// Each arm calls the GetValues of that enum's Extensions class. The arm for
		// FitTestDecoder.Result calls ResultExtensions, named after the nested type alone. A
		// second enum named Result in the same namespace would need its own distinct Extensions
		// class name. The same exact-FullName rule as in GetDescriptionByType applies, including
		// the nested type written with a plus sign.
		return type.FullName switch
		{
			"GalaxyBudsClient.Message.Decoder.FitTestDecoder+Result" => GalaxyBudsClient.Message.Decoder.ResultExtensions.GetValues(), // GalaxyBudsClient.Message.Decoder.FitTestDecoder.Result
			"GalaxyBudsClient.Message.MsgIds" => GalaxyBudsClient.Message.MsgIdsExtensions.GetValues(), // GalaxyBudsClient.Message.MsgIds
			"GalaxyBudsClient.Message.MsgTypes" => GalaxyBudsClient.Message.MsgTypesExtensions.GetValues(), // GalaxyBudsClient.Message.MsgTypes
			"GalaxyBudsClient.Message.SdkEarbudResult" => GalaxyBudsClient.Message.SdkEarbudResultExtensions.GetValues(), // GalaxyBudsClient.Message.SdkEarbudResult
			"GalaxyBudsClient.Model.Constants.BixbyLanguages" => GalaxyBudsClient.Model.Constants.BixbyLanguagesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.BixbyLanguages
			"GalaxyBudsClient.Model.Constants.Locales" => GalaxyBudsClient.Model.Constants.LocalesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.Locales
			"GalaxyBudsClient.Model.Constants.TemperatureUnits" => GalaxyBudsClient.Model.Constants.TemperatureUnitsExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.TemperatureUnits
			"GalaxyBudsClient.Model.Constants.Themes" => GalaxyBudsClient.Model.Constants.ThemesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.Themes
			"GalaxyBudsClient.Model.Constants.PopupPlacement" => GalaxyBudsClient.Model.Constants.PopupPlacementExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.PopupPlacement
			"GalaxyBudsClient.Model.Constants.VoiceDetectTimeouts" => GalaxyBudsClient.Model.Constants.VoiceDetectTimeoutsExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.VoiceDetectTimeouts
			"GalaxyBudsClient.Model.Constants.Models" => GalaxyBudsClient.Model.Constants.ModelsExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.Models
			"GalaxyBudsClient.Model.Constants.DeviceIds" => GalaxyBudsClient.Model.Constants.DeviceIdsExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.DeviceIds
			"GalaxyBudsClient.Model.Constants.PlacementStates" => GalaxyBudsClient.Model.Constants.PlacementStatesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.PlacementStates
			"GalaxyBudsClient.Model.Constants.LegacyWearStates" => GalaxyBudsClient.Model.Constants.LegacyWearStatesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.LegacyWearStates
			"GalaxyBudsClient.Model.Constants.DevicesInverted" => GalaxyBudsClient.Model.Constants.DevicesInvertedExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.DevicesInverted
			"GalaxyBudsClient.Model.Constants.Devices" => GalaxyBudsClient.Model.Constants.DevicesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.Devices
			"GalaxyBudsClient.Model.Constants.NoiseControlModes" => GalaxyBudsClient.Model.Constants.NoiseControlModesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.NoiseControlModes
			"GalaxyBudsClient.Model.Constants.NoiseControlCycleModes" => GalaxyBudsClient.Model.Constants.NoiseControlCycleModesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.NoiseControlCycleModes
			"GalaxyBudsClient.Model.Constants.TouchOptions" => GalaxyBudsClient.Model.Constants.TouchOptionsExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.TouchOptions
			"GalaxyBudsClient.Model.Constants.DynamicTrayIconModes" => GalaxyBudsClient.Model.Constants.DynamicTrayIconModesExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.DynamicTrayIconModes
			"GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpans" => GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpansExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpans
			"GalaxyBudsClient.Model.Constants.BatteryHistoryOverlays" => GalaxyBudsClient.Model.Constants.BatteryHistoryOverlaysExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.BatteryHistoryOverlays
			"GalaxyBudsClient.Model.Constants.BatteryHistoryTools" => GalaxyBudsClient.Model.Constants.BatteryHistoryToolsExtensions.GetValues(), // GalaxyBudsClient.Model.Constants.BatteryHistoryTools
			"GalaxyBudsClient.Model.CustomActions" => GalaxyBudsClient.Model.CustomActionsExtensions.GetValues(), // GalaxyBudsClient.Model.CustomActions
			"GalaxyBudsClient.Model.Event" => GalaxyBudsClient.Model.EventExtensions.GetValues(), // GalaxyBudsClient.Model.Event
			_ => throw new ArgumentOutOfRangeException(nameof(type), "Unknown enum type '" + type.FullName + "'. Make sure to use the [CompiledEnum] attribute.")
		};
	}

	/// <summary>
	/// Returns the member names of the enum named by type as a string array, through that enum's
	/// Extensions.GetNames. These are the plain names, not the text GetDescriptionByType builds
	/// from GetDescription or GetLocalizedDescription. Failure behaves as in GetValuesByType. An
	/// unlisted type, or one whose FullName is null, throws ArgumentOutOfRangeException rather than
	/// returning an empty array, and a null type throws before any arm is tried.
	/// </summary>
	public static string[] GetNamesByType(Type type)
	{
		// The arms must stay the same set as in GetValuesByType. Otherwise a caller that reads
		// names here and values there for one type gets an exception from whichever switch lacks
		// it. Nested enums are matched in the plus-sign form "FitTestDecoder+Result"; the dotted
		// spelling in the trailing comments is the C# name and would never match FullName.
		return type.FullName switch
		{
			"GalaxyBudsClient.Message.Decoder.FitTestDecoder+Result" => GalaxyBudsClient.Message.Decoder.ResultExtensions.GetNames(), // GalaxyBudsClient.Message.Decoder.FitTestDecoder.Result
			"GalaxyBudsClient.Message.MsgIds" => GalaxyBudsClient.Message.MsgIdsExtensions.GetNames(), // GalaxyBudsClient.Message.MsgIds
			"GalaxyBudsClient.Message.MsgTypes" => GalaxyBudsClient.Message.MsgTypesExtensions.GetNames(), // GalaxyBudsClient.Message.MsgTypes
			"GalaxyBudsClient.Message.SdkEarbudResult" => GalaxyBudsClient.Message.SdkEarbudResultExtensions.GetNames(), // GalaxyBudsClient.Message.SdkEarbudResult
			"GalaxyBudsClient.Model.Constants.BixbyLanguages" => GalaxyBudsClient.Model.Constants.BixbyLanguagesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.BixbyLanguages
			"GalaxyBudsClient.Model.Constants.Locales" => GalaxyBudsClient.Model.Constants.LocalesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.Locales
			"GalaxyBudsClient.Model.Constants.TemperatureUnits" => GalaxyBudsClient.Model.Constants.TemperatureUnitsExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.TemperatureUnits
			"GalaxyBudsClient.Model.Constants.Themes" => GalaxyBudsClient.Model.Constants.ThemesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.Themes
			"GalaxyBudsClient.Model.Constants.PopupPlacement" => GalaxyBudsClient.Model.Constants.PopupPlacementExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.PopupPlacement
			"GalaxyBudsClient.Model.Constants.VoiceDetectTimeouts" => GalaxyBudsClient.Model.Constants.VoiceDetectTimeoutsExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.VoiceDetectTimeouts
			"GalaxyBudsClient.Model.Constants.Models" => GalaxyBudsClient.Model.Constants.ModelsExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.Models
			"GalaxyBudsClient.Model.Constants.DeviceIds" => GalaxyBudsClient.Model.Constants.DeviceIdsExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.DeviceIds
			"GalaxyBudsClient.Model.Constants.PlacementStates" => GalaxyBudsClient.Model.Constants.PlacementStatesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.PlacementStates
			"GalaxyBudsClient.Model.Constants.LegacyWearStates" => GalaxyBudsClient.Model.Constants.LegacyWearStatesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.LegacyWearStates
			"GalaxyBudsClient.Model.Constants.DevicesInverted" => GalaxyBudsClient.Model.Constants.DevicesInvertedExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.DevicesInverted
			"GalaxyBudsClient.Model.Constants.Devices" => GalaxyBudsClient.Model.Constants.DevicesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.Devices
			"GalaxyBudsClient.Model.Constants.NoiseControlModes" => GalaxyBudsClient.Model.Constants.NoiseControlModesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.NoiseControlModes
			"GalaxyBudsClient.Model.Constants.NoiseControlCycleModes" => GalaxyBudsClient.Model.Constants.NoiseControlCycleModesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.NoiseControlCycleModes
			"GalaxyBudsClient.Model.Constants.TouchOptions" => GalaxyBudsClient.Model.Constants.TouchOptionsExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.TouchOptions
			"GalaxyBudsClient.Model.Constants.DynamicTrayIconModes" => GalaxyBudsClient.Model.Constants.DynamicTrayIconModesExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.DynamicTrayIconModes
			"GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpans" => GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpansExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.BatteryHistoryTimeSpans
			"GalaxyBudsClient.Model.Constants.BatteryHistoryOverlays" => GalaxyBudsClient.Model.Constants.BatteryHistoryOverlaysExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.BatteryHistoryOverlays
			"GalaxyBudsClient.Model.Constants.BatteryHistoryTools" => GalaxyBudsClient.Model.Constants.BatteryHistoryToolsExtensions.GetNames(), // GalaxyBudsClient.Model.Constants.BatteryHistoryTools
			"GalaxyBudsClient.Model.CustomActions" => GalaxyBudsClient.Model.CustomActionsExtensions.GetNames(), // GalaxyBudsClient.Model.CustomActions
			"GalaxyBudsClient.Model.Event" => GalaxyBudsClient.Model.EventExtensions.GetNames(), // GalaxyBudsClient.Model.Event
			_ => throw new ArgumentOutOfRangeException(nameof(type), "Unknown enum type '" + type.FullName + "'. Make sure to use the [CompiledEnum] attribute.")
		};
	}
}
