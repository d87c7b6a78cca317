namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class TouchpadPageViewModel : BasePageViewModel
{
    public override string TitleKey => "touchpad_header";
}
