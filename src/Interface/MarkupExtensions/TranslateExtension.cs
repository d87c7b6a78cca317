using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// {ext:Translate key}: the text of key in the current language; it follows a language change.
/// </summary>
public class TranslateExtension(string key) : MarkupExtension
{
    public string Key { get; set; } = key;

    public override object ProvideValue(IServiceProvider serviceProvider) => Bind(Key);

    /// <summary>
    /// A binding to the locale, so that it is evaluated again on each language change.
    /// </summary>
    public static BindingBase Bind(string key) => new Binding(nameof(LocaleSource.Locale))
    {
        Source = LocaleSource.Instance,
        Mode = BindingMode.OneWay,
        Converter = new FuncValueConverter<Locales, string>(_ => Loc.Resolve(key))
    };
}
