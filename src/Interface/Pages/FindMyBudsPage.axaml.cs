/*
 * Code-behind for a page that loads its markup and, when the SmartThings Find data option is
 * clicked, passes a full-version check before navigating to the configuration page.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Xaml.Interactions.Core;
using Avalonia.Xaml.Interactivity;
using FluentAvalonia.UI.Controls;
using FluentIcons.Common;
using GalaxyBudsClient.Interface.Controls;
using GalaxyBudsClient.Interface.MarkupExtensions;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Interface.Services;
using FluentAvalonia.UI.Media.Animation;
using GalaxyBudsClient.Model.Specifications;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Pages;

public partial class FindMyBudsPage : BasePage<FindMyBudsPageViewModel>
{
    public FindMyBudsPage()
    {
        this.InitializeComponent();
    }

    private async void OnSmartThingsFindDataClicked(object sender, RoutedEventArgs e)
    {
        // Stops here when the awaited check returns false, so navigation happens only once the
        // check passes.
        if (!await Utils.Interface.Dialogs.RequireFullVersion(null)) return;
        
        // The navigation target is given by its view-model type.
        NavigationService.Instance.Navigate(typeof(FmmConfigPageViewModel), null);
    }
}
