using Avalonia;
using Avalonia.Headless;
using GalaxyBudsClient.Tests.Interface;

[assembly: AvaloniaTestApplication(typeof(TestAppBuilder))]

namespace GalaxyBudsClient.Tests.Interface;

/// <summary>
/// The program's App on Avalonia's headless platform, for the [AvaloniaFact] tests.
/// </summary>
public class TestAppBuilder
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
