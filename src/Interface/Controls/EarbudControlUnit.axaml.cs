using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

namespace GalaxyBudsClient.Interface.Controls;

/// <summary>
/// The two earbuds with content beside each, a toggle button below them that starts and stops
/// something (finding the earbuds, the fit test) and a warning under it.
/// </summary>
public partial class EarbudControlUnit : UserControl
{
    public static readonly StyledProperty<string?> ButtonTextProperty =
        AvaloniaProperty.Register<EarbudControlUnit, string?>(nameof(ButtonText));

    public static readonly StyledProperty<string?> WarningTextProperty =
        AvaloniaProperty.Register<EarbudControlUnit, string?>(nameof(WarningText));

    public static readonly StyledProperty<bool> IsCheckedProperty =
        AvaloniaProperty.Register<EarbudControlUnit, bool>(nameof(IsChecked), defaultBindingMode: BindingMode.TwoWay);

    public static readonly StyledProperty<object?> LeftContentProperty =
        AvaloniaProperty.Register<EarbudControlUnit, object?>(nameof(LeftContent));

    public static readonly StyledProperty<object?> RightContentProperty =
        AvaloniaProperty.Register<EarbudControlUnit, object?>(nameof(RightContent));

    public string? ButtonText
    {
        get => GetValue(ButtonTextProperty);
        set => SetValue(ButtonTextProperty, value);
    }

    public string? WarningText
    {
        get => GetValue(WarningTextProperty);
        set => SetValue(WarningTextProperty, value);
    }

    public bool IsChecked
    {
        get => GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    public object? LeftContent
    {
        get => GetValue(LeftContentProperty);
        set => SetValue(LeftContentProperty, value);
    }

    public object? RightContent
    {
        get => GetValue(RightContentProperty);
        set => SetValue(RightContentProperty, value);
    }

    public EarbudControlUnit()
    {
        InitializeComponent();
    }
}
