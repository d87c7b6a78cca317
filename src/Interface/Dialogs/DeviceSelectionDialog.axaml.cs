using Avalonia.Controls;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Interface.ViewModels.Dialogs;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Dialogs;

public partial class DeviceSelectionDialog : UserControl
{
    public DeviceSelectionDialog()
    {
        InitializeComponent();
    }

    /// <summary>Lets the person choose a paired device; the chosen one is registered and connected.</summary>
    public static async Task OpenAsync()
    {
        var viewModel = new DeviceSelectionDialogViewModel();
        var dialog = new ContentDialog
        {
            Title = Loc.Resolve(viewModel.NoDevices ? Keys.DevselNodevicesTitle : Keys.DevselHeader),
            Content = new DeviceSelectionDialog { DataContext = viewModel },
            PrimaryButtonText = viewModel.NoDevices ? null : Loc.Resolve(Keys.Okay),
            CloseButtonText = Loc.Resolve(Keys.Cancel),
            DefaultButton = ContentDialogButton.Primary
        };
        dialog.PrimaryButtonClick += (_, args) => args.Cancel = !viewModel.Register();
        await dialog.ShowAsync(TopLevel.GetTopLevel(MainView.Instance));
    }
}
