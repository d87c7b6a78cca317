using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class AdvancedPage : BasePage<AdvancedPageViewModel>
{
    public AdvancedPage()
    {
        InitializeComponent();
        // As on HomePage, each item's x:Name is the navigation key.
        AddHandler(SettingsExpanderItem.ClickEvent, HomePage.OnSettingsItemClicked);
    }
}
