using Avalonia.Threading;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// Bixby wake-up and its language as the earbuds report them, sent on change. The remapped Event is
/// Settings.Data.BixbyRemapEvent, which ActionRunner dispatches on a voice wake-up.
/// </summary>
public class BixbyRemapPageViewModel : BasePageViewModel
{
    private bool _isBixbyWakeUpEnabled;
    private BixbyLanguages _bixbyLanguage;

    public override string TitleKey => "adv_bixby_remap";

    public bool IsBixbyWakeUpEnabled
    {
        get => _isBixbyWakeUpEnabled;
        set
        {
            if (value == _isBixbyWakeUpEnabled)
                return;
            this.RaiseAndSetIfChanged(ref _isBixbyWakeUpEnabled, value);
            Send();
        }
    }

    public BixbyLanguages BixbyLanguage
    {
        get => _bixbyLanguage;
        set
        {
            if (value == _bixbyLanguage)
                return;
            this.RaiseAndSetIfChanged(ref _bixbyLanguage, value);
            Send();
        }
    }

    public override void OnNavigatedTo(object? parameter)
    {
        BluetoothConnection.Instance.StatusUpdated += OnStatusUpdated;
        if (BluetoothConnection.Instance.Status is { } status)
            Load(status);
    }

    public override void OnNavigatedFrom() => BluetoothConnection.Instance.StatusUpdated -= OnStatusUpdated;

    private void OnStatusUpdated(object? sender, StatusUpdateDecoder status) => Dispatcher.UIThread.Post(() => Load(status));

    private void Load(StatusUpdateDecoder status)
    {
        this.RaiseAndSetIfChanged(ref _isBixbyWakeUpEnabled, status.IsBixbyWakeUpEnabled, nameof(IsBixbyWakeUpEnabled));
        this.RaiseAndSetIfChanged(ref _bixbyLanguage, status.BixbyLanguage, nameof(BixbyLanguage));
    }

    private void Send() =>
        _ = BluetoothConnection.Instance.SendAsync(new SetBixbyWakeUpEncoder(_isBixbyWakeUpEnabled, _bixbyLanguage));
}
