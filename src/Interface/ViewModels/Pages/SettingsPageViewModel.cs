using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class SettingsPageViewModel : BasePageViewModel
{
    public override string TitleKey => "settings_header";

    public string CurrentVersion => $"{Loc.Resolve(Keys.CreditsVersion)} {typeof(SettingsPageViewModel).Assembly.GetName().Version?.ToString(3)}";

    /// <summary>The device list has nothing that locks it here: it can always be managed.</summary>
    public bool CanManageDevices => true;

    /// <summary>Whether the desktop session starts the program (its autostart entry).</summary>
    public bool IsAutoStartEnabled
    {
        get => AutoStart.IsEnabled;
        set
        {
            AutoStart.IsEnabled = value;
            this.RaisePropertyChanged();
        }
    }
}
