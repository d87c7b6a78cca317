using System.Collections;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using GalaxyBudsClient.Interface.Converters;

namespace GalaxyBudsClient.Interface.Controls;

/// <summary>
/// A settings row with a combo box; each item shows its description (EnumDescriptionConverter).
/// </summary>
public class SettingsComboBoxItem : SettingsSymbolItem
{
    public static readonly StyledProperty<IEnumerable?> ItemsSourceProperty =
        AvaloniaProperty.Register<SettingsComboBoxItem, IEnumerable?>(nameof(ItemsSource));

    public static readonly StyledProperty<object?> SelectedValueProperty =
        AvaloniaProperty.Register<SettingsComboBoxItem, object?>(nameof(SelectedValue), defaultBindingMode: BindingMode.TwoWay);

    public static readonly StyledProperty<IDataTemplate?> ItemTemplateProperty =
        AvaloniaProperty.Register<SettingsComboBoxItem, IDataTemplate?>(nameof(ItemTemplate),
            new FuncDataTemplate<object?>((_, _) => new TextBlock
            {
                [!TextBlock.TextProperty] = new Binding { Converter = EnumDescriptionConverter.Instance }
            }));

    public IEnumerable? ItemsSource
    {
        get => GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public object? SelectedValue
    {
        get => GetValue(SelectedValueProperty);
        set => SetValue(SelectedValueProperty, value);
    }

    public IDataTemplate? ItemTemplate
    {
        get => GetValue(ItemTemplateProperty);
        set => SetValue(ItemTemplateProperty, value);
    }

    public SettingsComboBoxItem()
    {
        Footer = new ComboBox
        {
            MinWidth = 160,
            [!ItemsControl.ItemsSourceProperty] = this[!ItemsSourceProperty],
            [!ItemsControl.ItemTemplateProperty] = this[!ItemTemplateProperty],
            [!!SelectingItemsControl.SelectedItemProperty] = this[!!SelectedValueProperty]
        };
    }
}
