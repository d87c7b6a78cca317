using Avalonia.Controls;

namespace GalaxyBudsClient.Interface.Controls;

/// <summary>
/// Settings rows drawn as one block of cards (the style is in App.axaml).
/// </summary>
public class SettingsGroup : StackPanel
{
    public SettingsGroup()
    {
        Spacing = 2;
    }
}
