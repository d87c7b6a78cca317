namespace GalaxyBudsClient.Platform;

/// <summary>
/// Starting the program with the desktop session: a desktop entry in the user's autostart folder
/// ($XDG_CONFIG_HOME/autostart, else ~/.config/autostart).
/// </summary>
public static class AutoStart
{
    public static string EntryPath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify),
        "autostart", "galaxybudsclient.desktop");

    public static bool IsEnabled
    {
        get => File.Exists(EntryPath);
        set
        {
            if (!value)
            {
                File.Delete(EntryPath);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(EntryPath)!);
            File.WriteAllText(EntryPath,
                $"[Desktop Entry]\nType=Application\nName=Earbuds Manager\nExec=\"{Environment.ProcessPath}\"\nTerminal=false\n");
        }
    }
}
