/*
 * Code-behind for an Avalonia page tied to AmbientCustomizePageViewModel through the generic
 * BasePage.
 */
using Avalonia.Controls;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class AmbientCustomizePage : BasePage<AmbientCustomizePageViewModel>
{
    public AmbientCustomizePage()
    {
       // Builds the controls declared in the page's matching markup.
       this.InitializeComponent();
    }
}
