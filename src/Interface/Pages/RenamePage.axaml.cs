/*
 * Page code-behind tied to RenamePageViewModel through its generic base; construction only loads
 * its XAML layout.
 */
using Avalonia.Controls;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class RenamePage : BasePage<RenamePageViewModel>
{
    public RenamePage()
    {
        InitializeComponent();
    }
}
