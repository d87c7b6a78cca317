using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Threading;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Model.Firmware;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Dialogs;

/// <summary>
/// Transfers a firmware image to the connected earbuds in a dialog that shows the progress (percent,
/// bytes sent, the segment and offset asked for) and then the result; it closes only once the
/// transfer has ended.
/// </summary>
public static class FirmwareTransferDialog
{
    public static async Task ShowAsync(FirmwareBinary binary)
    {
        var status = new TextBlock { Text = Loc.Resolve(Keys.FwUploadProgressSession), TextWrapping = TextWrapping.Wrap };
        var bar = new ProgressBar { Maximum = 100 };
        var details = new TextBlock { Text = binary.BuildName, Opacity = 0.7 };
        var ended = false;
        var dialog = new ContentDialog
        {
            Title = Loc.Resolve(Keys.FwUploadHeader),
            Content = new StackPanel { Spacing = 8, MinWidth = 320, Children = { status, bar, details } },
            PrimaryButtonText = Loc.Resolve(Keys.Okay),
            IsPrimaryButtonEnabled = false
        };
        dialog.Closing += (_, e) => e.Cancel = !ended;

        var transfer = new FirmwareTransfer(binary, BluetoothConnection.Instance);
        void Show()
        {
            bar.Value = transfer.Percent;
            details.Text = string.Join('\n',
                $"{binary.BuildName}: " + string.Format(Loc.Resolve(Keys.FwUploadProgressSize), $"{transfer.Sent} B", $"{binary.Data.Length} B"),
                string.Format(Loc.Resolve(Keys.FwUploadProgressStatsSegment), transfer.Segment),
                string.Format(Loc.Resolve(Keys.FwUploadProgressStatsOffset), $"0x{transfer.Offset:X}"));
            if (!ended)
                status.Text = string.Format(Loc.Resolve(Keys.FwUploadProgress), transfer.Percent);
        }
        transfer.Changed += (_, _) => Dispatcher.UIThread.Post(Show);
        var shown = dialog.ShowAsync(TopLevel.GetTopLevel(MainView.Instance));
        var result = await transfer.RunAsync();

        ended = true;
        Show();
        status.Text = result == FirmwareResults.Success
            ? Loc.Resolve(Keys.FwUploadProgressFinished)
            : $"{Loc.Resolve(Keys.FwUploadProgressError)}: {result.GetLocalizedDescription()}";
        dialog.IsPrimaryButtonEnabled = true;
        await shown;
    }
}
