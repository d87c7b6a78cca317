using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace GalaxyBudsClient.Interface.Converters;

/// <summary>
/// A colour stored as ARGB uint (Settings.Data.AccentColor) to Color and back.
/// </summary>
public class ColorUintConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is uint argb ? Color.FromUInt32(argb) : null;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is Color color ? color.ToUInt32() : null;
}
