using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Dialogs;

/// <summary>A paired device and the model recognised from its name (NULL when none is).</summary>
public record PairedDevice(BluetoothDevice Device, Models Model)
{
    public string ModelName => Model.GetModelMetadata()?.Name ?? string.Empty;
}

/// <summary>
/// The paired devices the Bluetooth backend reports; the chosen one is registered, made active and connected.
/// </summary>
public partial class DeviceSelectionDialogViewModel : ReactiveObject
{
    public IReadOnlyList<PairedDevice> Devices { get; } = BluetoothConnection.Instance.Backend.GetPairedDevices()
        .Select(d => new PairedDevice(d, RecogniseModel(d.Name))).ToList();

    public bool NoDevices => Devices.Count == 0;

    [Reactive] private PairedDevice? _selectedDevice;
    [Reactive] private string? _error;

    /// <summary>The model whose display name is the longest one the device name starts with.</summary>
    public static Models RecogniseModel(string name) => ModelsExtensions.GetValues()
        .Where(m => m != Models.NULL && name.StartsWith(m.GetModelMetadata()!.Value.Name, StringComparison.Ordinal))
        .OrderByDescending(m => m.GetModelMetadata()!.Value.Name.Length)
        .FirstOrDefault();

    /// <summary>Registers and connects the selected device; false (and Error set) when it cannot be chosen.</summary>
    public bool Register()
    {
        if (SelectedDevice is not { Model: not Models.NULL } selected)
        {
            Error = Loc.Resolve(Keys.DevselInvalidSelection);
            return false;
        }
        var mac = selected.Device.Address;
        if (Settings.Data.Devices.All(d => d.MacAddress != mac))
            Settings.Data.Devices.Add(new Device { Name = selected.Device.Name, MacAddress = mac, Model = selected.Model });
        Settings.Data.LastDeviceMac = mac;
        _ = BluetoothConnection.Instance.ConnectAsync();
        return true;
    }
}
