using System.Runtime.CompilerServices;
using Avalonia.Threading;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Specifications;
using GalaxyBudsClient.Platform;
using ReactiveUI;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// A page of earbud settings: shows what the connected earbuds report and sends each change a person
/// makes. Values taken from a status update are not sent back.
/// </summary>
public abstract class DeviceSettingsViewModel : BasePageViewModel
{
    private bool _applying;

    protected DeviceSettingsViewModel()
    {
        BluetoothConnection.Instance.StatusUpdated += (_, _) => Dispatcher.UIThread.Post(Apply);
        Apply();
    }

    /// <summary>Takes the maximums from the spec first, so that a slider does not cut the values that follow.</summary>
    protected abstract void Apply(DeviceSpec spec, StatusUpdateDecoder status);

    private void Apply()
    {
        var connection = BluetoothConnection.Instance;
        if (connection.Status is not { } status)
            return;
        _applying = true;
        try
        {
            Apply(connection.DeviceSpec, status);
        }
        finally
        {
            _applying = false;
        }
    }

    /// <summary>Sets a field; a change that does not come from the earbuds is sent to them.</summary>
    protected void Set<T>(ref T field, T value, Func<BaseMessageEncoder> encoder, [CallerMemberName] string? name = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return;
        this.RaiseAndSetIfChanged(ref field, value, name);
        Send(encoder);
    }

    protected void Send(Func<BaseMessageEncoder> encoder)
    {
        if (!_applying)
            _ = BluetoothConnection.Instance.SendAsync(encoder());
    }
}
