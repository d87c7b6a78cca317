/*
 * Shows a modal dialog that hosts the touch-action editor, bound to a view model built from the
 * given action, and returns the edited action on confirm or null on cancel.
 */
using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.Threading;
using FluentAvalonia.UI.Controls;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Interface.MarkupExtensions;
using GalaxyBudsClient.Interface.ViewModels.Dialogs;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Dialogs;

public partial class TouchActionEditorDialog : UserControl
{
    public TouchActionEditorDialog()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public static async Task<CustomAction?> OpenEditDialogAsync(CustomAction action)
    {
        var dialog = new ContentDialog {
            Title = Strings.CactHeader,
            PrimaryButtonText = Strings.Okay,
            CloseButtonText = Strings.Cancel,
            DefaultButton = ContentDialogButton.Primary
        };

        TouchActionEditorDialogViewModel viewModel = new TouchActionEditorDialogViewModel(action);
        dialog.Content = new TouchActionEditorDialog {
            DataContext = viewModel
        };


        void Dialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // Cancelling the click keeps the dialog open while the view model holds no action, so
            // the primary button can only close it with a non-null result.
            args.Cancel = viewModel.Action is null;
        }


        dialog.PrimaryButtonClick += Dialog_PrimaryButtonClick;

        var result = await dialog.ShowAsync(TopLevel.GetTopLevel(MainView.Instance));

        // The handler is detached once the dialog has closed, because it captures this call's view
        // model.
        dialog.PrimaryButtonClick -= Dialog_PrimaryButtonClick;

        // Cancel or dismissal yields None, which maps to null; otherwise the edited action is
        // returned.
        return result == ContentDialogResult.None ? null : viewModel.Action;
    }
}
