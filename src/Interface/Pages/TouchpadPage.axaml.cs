using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class TouchpadPage : BasePage<TouchpadPageViewModel>
{
    public TouchpadPage()
    {
        InitializeComponent();
    }
}
