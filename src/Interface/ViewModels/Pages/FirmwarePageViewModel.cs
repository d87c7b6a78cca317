/*
 * Lists firmware builds from the server's index for the connected model and installs a chosen
 * build or a file from disk. RefreshAsync fetches the index into _index, and Filter narrows it to
 * AvailableFirmware; refreshing runs on each navigation to the page and after an install, and
 * filtering also runs when the downgrade switch changes. Both install paths go through
 * InstallAsync(Func), which reads the bytes, builds a FirmwareBinary for the current model, asks
 * for confirmation and runs the transfer dialog. FirmwareException messages are shown in a message
 * dialog.
 */
using System.Windows.Input;
using Avalonia.Controls;
using Avalonia.Platform.Storage;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Interface.Dialogs;
using GalaxyBudsClient.Model.Firmware;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

public partial class FirmwarePageViewModel : BasePageViewModel
{
    /// <summary>The design data of FirmwarePage.axaml.</summary>
    public static FirmwarePageViewModel Instance { get; } = new();

    /// <summary>
    /// The full index is cached so that toggling downgrades filters again without asking the
    /// server.
    /// </summary>
    private FirmwareRemoteBinary[] _index = [];
    private bool _isDowngradingAllowed;

    [Reactive] private IEnumerable<FirmwareRemoteBinary> _availableFirmware = [];
    /// <summary>
    /// Starts true so the page shows its empty state before the first refresh.
    /// </summary>
    [Reactive] private bool _noResults = true;

    public FirmwarePageViewModel()
    {
        DoInstallCommand = new Model.MiniCommand(p => _ = InstallAsync((FirmwareRemoteBinary)p));
        DoRefreshCommand = new Model.MiniCommand(_ => _ = RefreshAsync());
        DoSideloadCommand = new Model.MiniCommand(_ => _ = SideloadAsync());
    }

    public override string TitleKey => Keys.FwSelectHeader;

    public ICommand DoInstallCommand { get; }
    public ICommand DoRefreshCommand { get; }
    public ICommand DoSideloadCommand { get; }

    public bool IsDowngradingAllowed
    {
        get => _isDowngradingAllowed;
        set
        {
            this.RaiseAndSetIfChanged(ref _isDowngradingAllowed, value);
            // Filters the cached index again; nothing is fetched.
            Filter();
        }
    }

    /// <summary>
    /// Each visit to the page fetches the index again.
    /// </summary>
    public override void OnNavigatedTo(object? parameter) => _ = RefreshAsync();

    /// <summary>Reads the server's index again; tells the person when it cannot be read.</summary>
    public async Task RefreshAsync()
    {
        try
        {
            _index = await FirmwareServerClient.GetIndexAsync();
        }
        catch (FirmwareException ex)
        {
            // Cleared on failure so that stale builds are not offered; Filter still runs
            // afterwards and sets NoResults.
            _index = [];
            await ShowMessage(ex.Message);
        }
        Filter();
    }

    /// <summary>
    /// The builds for the connected model, newest first; unless downgrades are allowed only those
    /// newer than the installed version. Build names of a model differ only at their end, which
    /// counts up (year, month, revision), so a newer build's name sorts after an older one's.
    /// </summary>
    private void Filter()
    {
        var connection = BluetoothConnection.Instance;
        // With no status the installed version is an empty string, which every non-empty build
        // name sorts after, so all builds of the model are listed.
        var installed = connection.Status?.FirmwareVersion ?? string.Empty;
        AvailableFirmware = _index
            .Where(b => b.Model == connection.CurrentModel &&
                        (IsDowngradingAllowed || string.CompareOrdinal(b.BuildName, installed) > 0))
            .OrderByDescending(b => b.BuildName, StringComparer.Ordinal).ToList();
        NoResults = !AvailableFirmware.Any();
    }

    private Task InstallAsync(FirmwareRemoteBinary build) => InstallAsync(() => FirmwareServerClient.DownloadAsync(build));

    private async Task SideloadAsync()
    {
        // The ! assumes the main view has a top level; a cancelled picker returns an empty list,
        // and nothing happens.
        var files = await TopLevel.GetTopLevel(MainView.Instance)!.StorageProvider.OpenFilePickerAsync(
            new FilePickerOpenOptions { Title = Loc.Resolve(Keys.FwSelectFromDisk) });
        if (files.Count > 0)
            await InstallAsync(async () =>
            {
                // The whole file is copied into memory, and the stream is disposed when the lambda
                // returns.
                await using var stream = await files[0].OpenReadAsync();
                var data = new MemoryStream();
                await stream.CopyToAsync(data);
                return data.ToArray();
            });
    }

    /// <summary>Reads the firmware, checks it for the connected model, asks and transfers it.</summary>
    private async Task InstallAsync(Func<Task<byte[]>> read)
    {
        FirmwareBinary binary;
        try
        {
            // The constructor checks the bytes against the connected model; the catch below turns
            // a FirmwareException into a message.
            binary = new FirmwareBinary(await read(), BluetoothConnection.Instance.CurrentModel);
        }
        catch (FirmwareException ex)
        {
            await ShowMessage(ex.Message);
            return;
        }
        var confirm = new ContentDialog
        {
            Title = Loc.Resolve(Keys.FwSelectConfirm),
            Content = $"{binary.BuildName}\n\n{Loc.Resolve(Keys.FwSelectConfirmDesc)}\n{Loc.Resolve(Keys.FwDisclaimerDesc)}",
            PrimaryButtonText = Loc.Resolve(Keys.FwSelectInstallShort),
            CloseButtonText = Loc.Resolve(Keys.Cancel),
            DefaultButton = ContentDialogButton.Primary
        };
        // Anything but the primary button, including closing the dialog, cancels without
        // transferring.
        if (await confirm.ShowAsync(TopLevel.GetTopLevel(MainView.Instance)) != ContentDialogResult.Primary)
            return;
        await FirmwareTransferDialog.ShowAsync(binary);
        // Refreshes so the list is filtered against whatever version is reported after the
        // transfer.
        await RefreshAsync();
    }

    private static Task ShowMessage(string message) =>
        Utils.Interface.Dialogs.ShowMessage(Loc.Resolve(Keys.FwSelectHeader), message);
}
