/*
 * Shows the versions and identifiers the earbuds report. A request goes out on each connect and
 * each visit. When a SystemInfoDecoder arrives, or the connection drops, Update reloads the latest
 * decoder from the connection on the UI thread and refreshes every row. Rows with no value show
 * the waiting text.
 */
using Avalonia.Threading;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// The versions and identifiers the earbuds report; each waits for the device until its answer comes.
/// </summary>
public class SystemInfoPageViewModel : BasePageViewModel
{
    public override string TitleKey => Keys.SystemInfo;

    private SystemInfoDecoder? _info;

    public SystemInfoPageViewModel()
    {
        var connection = BluetoothConnection.Instance;
        // Request touches no bound property, unlike Update, which is posted to the UI thread.
        connection.Connected += (_, _) => Request();
        connection.Disconnected += (_, _) => Dispatcher.UIThread.Post(Update);
        connection.DecoderReceived += (_, decoder) =>
        {
            if (decoder is SystemInfoDecoder)
                Dispatcher.UIThread.Post(Update);
        };
        Update();
    }

    public string HwVersion => Show(_info?.HwVersion);
    public string SwVersion => Show(_info?.SwVersion);
    public string TouchSwVersion => Show(_info?.TouchSwVersion);
    public string ProtocolVersion => Show(_info?.ProtocolVersion);
    public string CradleSwVersion => Show(_info?.CradleSwVersion);
    public string CradleSerialNumber => Show(_info?.CradleSerialNumber);
    public string BluetoothAddress => Show(_info?.BluetoothAddress);
    public string SerialNumber => Show(_info?.SerialNumber);
    public string BuildString => Show(_info?.BuildString);
    public string DeviceSku => Show(_info?.DeviceSku);
    public string BatteryType => Show(_info?.BatteryType);

    public override void OnNavigatedTo(object? parameter) => Request();

    /// <summary>
    /// A decoded empty string shows as empty. Only a missing decoder gives the waiting text.
    /// </summary>
    private static string Show(string? value) => value ?? Loc.Resolve(Keys.SystemWaitingForDevice);

    private static void Request() => _ = BluetoothConnection.Instance.SendAsync(new SystemInfoEncoder());

    private void Update()
    {
        _info = BluetoothConnection.Instance.Latest<SystemInfoDecoder>();
        // Every row reads _info.
        this.RaisePropertyChanged(string.Empty);
    }
}
