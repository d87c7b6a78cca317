/*
 * Code-behind for the devices page, typed to DevicesPageViewModel through BasePage.
 */
using Avalonia.Controls;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class DevicesPage : BasePage<DevicesPageViewModel>
{
    public DevicesPage()
    {
        // Loads the controls declared in the page's AXAML markup.
        InitializeComponent();
    }
}
