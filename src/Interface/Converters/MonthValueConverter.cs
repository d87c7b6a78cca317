using System.Globalization;
using Avalonia.Data.Converters;

namespace GalaxyBudsClient.Interface.Converters;

/// <summary>
/// A month number, 1..12, to its name.
/// </summary>
public class MonthValueConverter : IValueConverter
{
    public static MonthValueConverter Instance { get; } = new();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is int month and >= 1 and <= 12 ? culture.DateTimeFormat.GetMonthName(month) : value;

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
