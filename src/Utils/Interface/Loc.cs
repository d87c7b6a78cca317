using System.Xml.Linq;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Utils.Interface;

public static class Loc
{
    /// <summary>
    /// custom_language.xaml beside the settings file: a resource dictionary whose entries carry x:Key.
    /// </summary>
    public static string CustomLanguagePath =>
        Path.Combine(Path.GetDirectoryName(Settings.Path)!, "custom_language.xaml");

    /// <summary>
    /// The text of key in the language of Settings.Data.Locale, else in English, else the key itself.
    /// </summary>
    public static string Resolve(string key)
    {
        var locale = Settings.Data.Locale;
        var table = locale == Locales.custom
            ? LoadCustom()
            : LocalizationDictionaries.GetByLangCode(locale.ToStringFast().TrimEnd('_'));
        if (table != null && table.TryGetValue(key, out var text))
            return text;
        return LocalizationDictionaries.en.TryGetValue(key, out var english) ? english : key;
    }

    private static Dictionary<string, string>? _custom;

    private static Dictionary<string, string>? LoadCustom()
    {
        if (_custom != null)
            return _custom;
        try
        {
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            return _custom = XDocument.Load(CustomLanguagePath).Root?.Elements()
                .Where(e => e.Attribute(x + "Key") != null)
                .ToDictionary(e => e.Attribute(x + "Key")!.Value, e => e.Value);
        }
        catch (Exception ex) when (ex is IOException or System.Xml.XmlException or ArgumentException)
        {
            return null;
        }
    }
}
