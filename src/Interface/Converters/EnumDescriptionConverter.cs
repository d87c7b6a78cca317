using System.Globalization;
using Avalonia.Data.Converters;
using GalaxyBudsClient.Generated.Enums;

namespace GalaxyBudsClient.Interface.Converters;

/// <summary>
/// An enum value to the text that describes it, in the current language where it has one.
/// </summary>
public class EnumDescriptionConverter : IValueConverter
{
    public static EnumDescriptionConverter Instance { get; } = new();

    /// <summary>
    /// A description with a {0} (VoiceDetectTimeouts: "{0} seconds") takes the number in the member's name.
    /// </summary>
    public static string Describe(object? value) => value is Enum e
        ? CompiledEnums.GetDescriptionByType(e.GetType(), e).Replace("{0}", string.Concat(e.ToString().Where(char.IsDigit)))
        : value?.ToString() ?? string.Empty;

    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => Describe(value);

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
