/*
 * System page view model, which adds only the localisation key of its title.
 */
namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class SystemPageViewModel : BasePageViewModel
{
    public override string TitleKey => "system_header";
}
