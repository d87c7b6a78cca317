using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using FluentIcons.Avalonia.Fluent;
using FluentIcons.Common;

namespace GalaxyBudsClient.Interface.Controls;

/// <summary>
/// A large symbol over a line of text, in place of a list that has no items.
/// </summary>
public class EmptyView : UserControl
{
    public static readonly StyledProperty<string?> TextProperty =
        AvaloniaProperty.Register<EmptyView, string?>(nameof(Text));

    public static readonly StyledProperty<Symbol> SymbolProperty =
        AvaloniaProperty.Register<EmptyView, Symbol>(nameof(Symbol), Symbol.Info);

    public string? Text
    {
        get => GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public Symbol Symbol
    {
        get => GetValue(SymbolProperty);
        set => SetValue(SymbolProperty, value);
    }

    public EmptyView()
    {
        Content = new StackPanel
        {
            Spacing = 12,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Children =
            {
                new SymbolIcon { FontSize = 48, [!SymbolIcon.SymbolProperty] = this[!SymbolProperty] },
                new TextBlock { TextWrapping = Avalonia.Media.TextWrapping.Wrap, [!TextBlock.TextProperty] = this[!TextProperty] }
            }
        };
    }
}
