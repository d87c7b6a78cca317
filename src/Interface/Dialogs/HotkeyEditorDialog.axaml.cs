using Avalonia.Controls;
using GalaxyBudsClient.Interface.ViewModels.Dialogs;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Dialogs;

public partial class HotkeyEditorDialog : UserControl
{
    public HotkeyEditorDialog() => InitializeComponent();

    /// <summary>Edits a copy of hotkey (a new one when null); returns it once valid, or null when cancelled.</summary>
    public static async Task<Hotkey?> OpenEditDialogAsync(Hotkey? hotkey)
    {
        var viewModel = new HotkeyEditorDialogViewModel(hotkey);
        var dialog = new ContentDialog
        {
            Title = Loc.Resolve(hotkey == null ? "hotkey_add" : "hotkey_edit_long"),
            PrimaryButtonText = Loc.Resolve("okay"),
            CloseButtonText = Loc.Resolve("cancel"),
            DefaultButton = ContentDialogButton.Primary,
            Content = new HotkeyEditorDialog { DataContext = viewModel }
        };
        dialog.PrimaryButtonClick += (_, args) => args.Cancel = !viewModel.Validate();
        var result = await dialog.ShowAsync(TopLevel.GetTopLevel(MainView.Instance));
        return result == ContentDialogResult.Primary ? viewModel.Hotkey : null;
    }
}
