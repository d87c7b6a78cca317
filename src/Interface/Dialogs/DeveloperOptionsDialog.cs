using Avalonia.Controls;
using Avalonia.Platform.Storage;
using AvaloniaHex.Document;
using FluentAvalonia.UI.Controls;
using Keys = GalaxyBudsClient.Generated.I18N.Keys;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.Dialogs;

/// <summary>
/// Developer options: saves the bytes received from the earbuds in this run to a file.
/// </summary>
public class DeveloperOptionsDialog : ContentDialog
{
    protected override Type StyleKeyOverride => typeof(FAContentDialog);

    public DeveloperOptionsDialog()
    {
        Title = Loc.Resolve(Keys.SettingsDevmode);
        Content = $"{Received().Length} bytes received from the earbuds in this run.";
        PrimaryButtonText = "Save received bytes...";
        CloseButtonText = Loc.Resolve("window_close");
    }

    private static byte[] Received()
    {
        var bytes = BluetoothConnection.Instance.ReceivedBytes;
        lock (bytes)
            return bytes.ToArray();
    }

    public static void SaveTo(Stream stream) => new MemoryBinaryDocument(Received()).WriteAllToStream(stream);

    protected override async void OnPrimaryButtonClick(ContentDialogButtonClickEventArgs args)
    {
        base.OnPrimaryButtonClick(args);
        args.Cancel = true;
        var file = await TopLevel.GetTopLevel(MainView.Instance)!.StorageProvider.SaveFilePickerAsync(
            new FilePickerSaveOptions { SuggestedFileName = "received.bin" });
        if (file == null)
            return;
        await using (var stream = await file.OpenWriteAsync())
            SaveTo(stream);
        Hide();
    }
}
