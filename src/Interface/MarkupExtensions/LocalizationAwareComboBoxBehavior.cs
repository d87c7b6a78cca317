using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Xaml.Interactivity;
using GalaxyBudsClient.Interface.Controls;
using GalaxyBudsClient.Interface.Converters;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// Makes the item texts of a SettingsComboBoxItem follow a language change.
/// </summary>
public class LocalizationAwareComboBoxBehavior : Behavior<SettingsComboBoxItem>
{
    private static readonly IDataTemplate ItemTemplate = new FuncDataTemplate<object?>((_, _) => new TextBlock
    {
        [!TextBlock.TextProperty] = new MultiBinding
        {
            // The item, and Locale only so that the text is made again when it changes.
            Bindings = { new Binding(), new Binding(nameof(LocaleSource.Locale)) { Source = LocaleSource.Instance } },
            Converter = new FuncMultiValueConverter<object?, string>(values =>
                EnumDescriptionConverter.Describe(values.FirstOrDefault()))
        }
    });

    protected override void OnAttached() => AssociatedObject!.ItemTemplate = ItemTemplate;
}
