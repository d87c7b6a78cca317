using Avalonia;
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
        };

        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            desktop.MainWindow = new MainWindow();
            desktop.MainWindow.Opened += (_, _) =>
            {
                if (!string.IsNullOrEmpty(Settings.Data.LastDeviceMac))
                    _ = BluetoothConnection.Instance.ConnectAsync();
            };
        }
        base.OnFrameworkInitializationCompleted();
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
