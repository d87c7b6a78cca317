/*
 * Code-behind for a page typed to SystemInfoPageViewModel; it adds no behaviour beyond loading its
 * markup.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Model.Specifications;

namespace GalaxyBudsClient.Interface.Pages
{
    public partial class SystemInfoPage : BasePage<SystemInfoPageViewModel>
    {
        public SystemInfoPage()
        {
            // Builds the controls declared in the paired AXAML file.
            InitializeComponent();
        }
    }
}
