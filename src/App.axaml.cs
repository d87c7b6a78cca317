using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using FluentAvalonia.Styling;
using GalaxyBudsClient.Interface;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient;

public class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        ApplyTheme();
        Utils.ActionRunner.Instance.Start();
        Settings.Data.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName is nameof(SettingsData.Theme) or nameof(SettingsData.AccentColor))
                Dispatcher.UIThread.Post(ApplyTheme);
            if (e.PropertyName is nameof(SettingsData.Theme) or nameof(SettingsData.BlurStrength))
                Dispatcher.UIThread.Post(ApplyBlur);
            if (e.PropertyName is nameof(SettingsData.RealisticEarbudImages) or nameof(SettingsData.ColorOverride))
                Dispatcher.UIThread.Post(UpdateEarbudImage);
        };
        BluetoothConnection.Instance.StatusUpdated += (_, _) => Dispatcher.UIThread.Post(UpdateEarbudImage);
        UpdateEarbudImage();

        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            desktop.MainWindow = new MainWindow();
            ApplyBlur();
            TrayManager.Instance.Start();
            BluetoothConnection.Instance.Connected += (_, _) =>
            {
                if (Settings.Data.PopupEnabled)
                    Utils.EventDispatcher.Instance.Dispatch(Model.Event.ShowBatteryPopup);
            };
            // Opened comes again each time the window is shown from the tray: reconnect on the first only.
            var started = false;
            desktop.MainWindow.Opened += (_, _) =>
            {
                if (!started && !string.IsNullOrEmpty(Settings.Data.LastDeviceMac))
                    _ = BluetoothConnection.Instance.ConnectAsync();
                started = true;
            };
        }
        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>The blur theme makes the main window translucent, the more so the higher BlurStrength.</summary>
    private void ApplyBlur()
    {
        if (ApplicationLifetime is not IClassicDesktopStyleApplicationLifetime { MainWindow: { } window })
            return;
        if (Settings.Data.Theme != Themes.DarkBlur)
        {
            window.TransparencyLevelHint = [];
            window.ClearValue(TopLevel.BackgroundProperty);
            return;
        }
        window.TransparencyLevelHint = [WindowTransparencyLevel.AcrylicBlur, WindowTransparencyLevel.Blur, WindowTransparencyLevel.Transparent];
        window.Background = new SolidColorBrush(Color.FromArgb((byte)(255 - Settings.Data.BlurStrength), 0x20, 0x20, 0x20));
    }

    private const string EarbudImageKey = "EarbudImage";
    private (bool, Color)? _earbudLook;

    /// <summary>
    /// An earbud drawn in the colour of ColorOverride (when it is one of the active device's model), else
    /// in the colour the earbuds report; an outline without realistic images.
    /// </summary>
    private void UpdateEarbudImage()
    {
        var realistic = Settings.Data.RealisticEarbudImages;
        var connection = BluetoothConnection.Instance;
        var color = ColorOf(Settings.Data.ColorOverride is { } chosen && chosen.GetAssociatedModelAttribute()?.Model == connection.ActiveDevice?.Model
            ? chosen
            : connection.Status?.DeviceColor ?? DeviceIds.Unknown);
        if (_earbudLook == (realistic, color))
            return;
        _earbudLook = (realistic, color);
        Resources[EarbudImageKey] = new DrawingImage(new GeometryDrawing
        {
            Geometry = new EllipseGeometry(new Rect(4, 4, 88, 88)),
            Brush = realistic ? new SolidColorBrush(color) : null,
            Pen = new Pen(Brushes.Gray, 4)
        });
    }

    /// <summary>The colour that ends the name of a DeviceIds member (Buds2ProViolet); grey where none does.</summary>
    private static Color ColorOf(DeviceIds id)
    {
        var name = id.ToStringFast();
        for (var i = 1; i < name.Length; i++)
            if (char.IsUpper(name[i]) && Color.TryParse(name[i..], out var color))
                return color;
        return Colors.Gray;
    }

    private void ApplyTheme()
    {
        RequestedThemeVariant = Settings.Data.Theme switch
        {
            Themes.Light => ThemeVariant.Light,
            Themes.System => ThemeVariant.Default,
            _ => ThemeVariant.Dark
        };
        if (Styles.OfType<FluentAvaloniaTheme>().FirstOrDefault() is { } theme)
            theme.CustomAccentColor = Color.FromUInt32(Settings.Data.AccentColor);
    }
}
