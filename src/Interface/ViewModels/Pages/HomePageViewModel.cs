/*
 * Home page view model, which adds only the localisation key of its title.
 */
namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class HomePageViewModel : BasePageViewModel
{
    public override string TitleKey => "home";
}
