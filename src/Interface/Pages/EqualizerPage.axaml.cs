/*
 * Code-behind for the equalizer page, tied to EqualizerPageViewModel through BasePage.
 */
using Avalonia.Controls;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class EqualizerPage : BasePage<EqualizerPageViewModel>
{
    /// <summary>
    /// Builds the controls declared in the page's AXAML markup.
    /// </summary>
    public EqualizerPage() { InitializeComponent(); }
}
