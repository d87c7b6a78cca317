namespace GalaxyBudsClient.Platform;

public static class PlatformUtils
{
    public enum Platforms
    {
        Windows,
        Linux,
        OSX,
        Other
    }

    public static Platforms Platform =>
        OperatingSystem.IsWindows() ? Platforms.Windows :
        OperatingSystem.IsLinux() ? Platforms.Linux :
        OperatingSystem.IsMacOS() ? Platforms.OSX : Platforms.Other;

    public static bool SupportsTrayIcon => Platform is Platforms.Windows or Platforms.Linux or Platforms.OSX;

    /// <summary>
    /// Autostart is written as a desktop entry in the user's autostart folder, which Linux desktops read.
    /// </summary>
    public static bool SupportsAutoboot => Platform is Platforms.Linux;
}
