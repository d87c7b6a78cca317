using Avalonia.Data.Converters;
using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Interface.Converters;

public static class FuncConverters
{
    /// <summary>
    /// Whether the theme is the blurred dark one, the only one that the blur strength changes.
    /// </summary>
    public static readonly IValueConverter IsBlurDarkModeSet =
        new FuncValueConverter<Themes, bool>(theme => theme == Themes.DarkBlur);
}
