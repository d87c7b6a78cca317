/*
 * Page code-behind typed by BasePage to FmmConfigPageViewModel; the constructor only loads its
 * markup.
 */
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class FmmConfigPage : BasePage<FmmConfigPageViewModel>
{
    public FmmConfigPage() { InitializeComponent(); }
}
