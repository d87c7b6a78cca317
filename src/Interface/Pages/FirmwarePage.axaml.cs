/*
 * Code-behind for the firmware page view, typed through BasePage to FirmwarePageViewModel.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public partial class FirmwarePage : BasePage<FirmwarePageViewModel> {

    public FirmwarePage() : base() {
        // Loads the controls declared in the page's XAML markup.
        this.InitializeComponent();
    }
}
