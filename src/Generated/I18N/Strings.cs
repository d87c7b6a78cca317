using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Generated.I18N;

/// <summary>
/// The localized text of each key that C# code shows, in the current language.
/// </summary>
public static class Strings
{
    public static string CactHeader => Loc.Resolve(Keys.CactHeader);
    public static string Okay => Loc.Resolve(Keys.Okay);
    public static string Cancel => Loc.Resolve(Keys.Cancel);
}
