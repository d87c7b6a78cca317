/*
 * Page whose constructor loads its XAML layout, typed by BasePage to NoiseControlPageViewModel.
 */
using Avalonia.Markup.Xaml;

namespace GalaxyBudsClient.Interface.Pages;

public partial class NoiseControlPage : BasePage<ViewModels.Pages.NoiseControlPageViewModel>
{
    public NoiseControlPage() {
        InitializeComponent();
    }
}
