/*
 * Loads the settings, then builds the Avalonia desktop app with platform detection, ReactiveUI and
 * trace logging, and runs it.
 */
using Avalonia;
using GalaxyBudsClient.Model.Config;
using ReactiveUI.Avalonia;

namespace GalaxyBudsClient;

public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        // Runs before the app is built, so settings are in memory before any Avalonia code starts.
        Settings.Load();
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
    }

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .UseReactiveUI(_ => { })
            .LogToTrace();
}
