using System.Globalization;
using Avalonia.Data.Converters;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Converters;

/// <summary>
/// A setting's level (int) to its name in the current language; a level without a name shows as its number.
/// </summary>
public abstract class LevelConverter : IValueConverter
{
    protected abstract string? Describe(int level);

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is int or double ? Describe(System.Convert.ToInt32(value)) ?? value.ToString() : value;

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();

    protected static string? Named(int level, params string[] keys) =>
        level >= 0 && level < keys.Length ? Loc.Resolve(keys[level]) : null;
}

/// <summary>Ambient sound volume, 0..4.</summary>
public class AmbientStrengthConverter : LevelConverter
{
    protected override string? Describe(int level) => Named(level,
        "as_scale_very_low", "as_scale_low", "as_scale_moderate", "as_scale_high", "as_scale_extraloud");
}

/// <summary>Volume of one earbud in ambient customisation, 0..4: 2 is normal, the others are steps from it.</summary>
public class AmbientCustomStrengthConverter : LevelConverter
{
    protected override string? Describe(int level) =>
        level == 2 ? Loc.Resolve("nc_as_custom_vol_normal") : (level - 2).ToString("+0;-0");
}

/// <summary>Ambient tone, 0 (soft) .. 2 (neutral) .. 4 (clear).</summary>
public class AmbientToneConverter : LevelConverter
{
    protected override string? Describe(int level) => level switch
    {
        0 => Loc.Resolve("nc_as_custom_tone_soft"),
        2 => Loc.Resolve("nc_as_custom_tone_neutral"),
        4 => Loc.Resolve("nc_as_custom_tone_clear"),
        _ => null
    };
}

/// <summary>Equalizer preset.</summary>
public class EqPresetConverter : LevelConverter
{
    protected override string? Describe(int level) => Named(level, "eq_bass", "eq_soft", "eq_dynamic", "eq_clear", "eq_treble");
}

/// <summary>Stereo balance, 0 (all left) .. 16 (centre) .. 32 (all right).</summary>
public class StereoBalanceConverter : LevelConverter
{
    protected override string? Describe(int level) => level == 16
        ? Loc.Resolve("eq_stereo_balance_neutral")
        : string.Format(Loc.Resolve("eq_stereo_balance_value"), 100 - level * 100 / 32, level * 100 / 32);
}
