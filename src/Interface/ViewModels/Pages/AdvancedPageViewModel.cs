/*
 * A page view model that supplies only a title key and has no state of its own.
 */
namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public class AdvancedPageViewModel : BasePageViewModel
{
    public override string TitleKey => "mainpage_advanced";
}
