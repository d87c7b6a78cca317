using Avalonia.Controls;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Interface;
using Store;

namespace GalaxyBudsClient.Utils.Interface;

public static class Dialogs
{
    /// <summary>
    /// True when the store reports the full version as bought; otherwise tells the person so (title,
    /// when given, heads the dialog) and returns false once the dialog is closed.
    /// </summary>
    public static async Task<bool> RequireFullVersion(string? title)
    {
        if (FullVersionStore.IsPaid)
            return true;
        await ShowMessage(title ?? Loc.Resolve(Keys.NotAvailable), Loc.Resolve(Keys.FullVersionRequired));
        return false;
    }

    /// <summary>A message with an OK button over the main view; nothing while no main view is shown.</summary>
    public static Task ShowMessage(string title, string message) =>
        TopLevel.GetTopLevel(MainView.Instance) is { } topLevel
            ? new ContentDialog { Title = title, Content = message, CloseButtonText = Loc.Resolve(Keys.Okay) }.ShowAsync(topLevel)
            : Task.CompletedTask;
}
