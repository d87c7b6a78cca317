/*
 * Turns clicks on settings expander items anywhere in the home page into navigation, passing the
 * clicked item's Name to the shared navigation service.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using FluentAvalonia.UI.Controls;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Interface.Services;

namespace GalaxyBudsClient.Interface.Pages {
    public partial class HomePage : BasePage<HomePageViewModel> {
        public HomePage() {
			InitializeComponent();
            // Registering on the page itself lets click events routed up from nested items reach
            // this single handler.
            this.AddHandler(SettingsExpanderItem.ClickEvent, OnSettingsItemClicked);
        }
        internal static void OnSettingsItemClicked(object? sender, RoutedEventArgs e) {
	        // Other event sources are ignored, since only settings items carry the name used for
	        // navigation.
	        if (e.Source is not SettingsExpanderItem el)
		        return;
            NavigationService.Instance.Navigate(el.Name);
        }
    }
}
