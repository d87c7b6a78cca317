using System.Collections.Concurrent;
using BudsSimulator;
using GalaxyBudsClient.Generated.Decoders;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Specifications;
using GalaxyBudsClient.Platform.Interfaces;

namespace GalaxyBudsClient.Platform;

/// <summary>
/// The connection to the active device of Settings.Data: sends messages, splits the received bytes
/// into frames, decodes them, keeps the latest message of each kind and raises events. Events come on
/// the backend's thread.
/// </summary>
public class BluetoothConnection
{
    private readonly IBluetoothBackend _backend;

    public BluetoothConnection(IBluetoothBackend backend)
    {
        _backend = backend;
        backend.Connected += OnConnected;
        backend.Disconnected += OnDisconnected;
        backend.DataReceived += OnDataReceived;
    }

    /// <summary>
    /// This machine has no Bluetooth stack and no earbuds: the simulator stands in for both.
    /// </summary>
    public static BluetoothConnection Instance { get; } = new(new SimulatedBluetoothBackend());

    private readonly ConcurrentDictionary<Type, BaseMessageDecoder> _latest = [];
    private DeviceMessage.Reader _reader = new();

    public IBluetoothBackend Backend => _backend;
    public bool IsConnected { get; private set; }

    public Device? ActiveDevice =>
        Settings.Data.Devices.FirstOrDefault(d => d.MacAddress == Settings.Data.LastDeviceMac);

    /// <summary>The model of the connected earbuds; NULL while none is connected.</summary>
    public Models CurrentModel => IsConnected ? ActiveDevice?.Model ?? Models.NULL : Models.NULL;

    public DeviceSpec DeviceSpec => DeviceSpecHelper.FindByModel(CurrentModel);
    public bool Supports(Features feature) => DeviceSpec.Supports(feature);

    public StatusUpdateDecoder? Status => Latest<StatusUpdateDecoder>();

    /// <summary>Every byte received from the earbuds in this run (the developer options save them); lock it to read.</summary>
    public List<byte> ReceivedBytes { get; } = [];

    /// <summary>The last message of this kind received during the current connection.</summary>
    public T? Latest<T>() where T : BaseMessageDecoder =>
        _latest.GetValueOrDefault(typeof(T)) as T;

    public event EventHandler? Connected;
    public event EventHandler<string>? Disconnected;
    public event EventHandler<StatusUpdateDecoder>? StatusUpdated;
    /// <summary>Every message received, also those without a decoder (VoiceWakeUp).</summary>
    public event EventHandler<DeviceMessage>? MessageReceived;
    public event EventHandler<BaseMessageDecoder>? DecoderReceived;

    /// <summary>Connects to the active device; does nothing while none is chosen.</summary>
    public async Task ConnectAsync()
    {
        if (ActiveDevice is not { } device)
            return;
        if (IsConnected)
            await _backend.DisconnectAsync();
        try
        {
            await _backend.ConnectAsync(device.MacAddress);
        }
        catch (Exception ex) when (ex is IOException or InvalidOperationException)
        {
            Disconnected?.Invoke(this, ex.Message);
        }
    }

    public Task DisconnectAsync() => IsConnected ? _backend.DisconnectAsync() : Task.CompletedTask;

    /// <summary>Sends while connected; a message that the dropping link can no longer take is lost.</summary>
    public async Task SendAsync(BaseMessageEncoder encoder)
    {
        if (!IsConnected)
            return;
        try
        {
            await _backend.SendAsync(encoder.Encode().Encode());
        }
        catch (IOException ex)
        {
            Console.Error.WriteLine($"Send failed: {ex.Message}");
        }
    }

    private void OnConnected(object? sender, EventArgs e)
    {
        _latest.Clear();
        _reader = new DeviceMessage.Reader();
        IsConnected = true;
        Connected?.Invoke(this, EventArgs.Empty);
    }

    private void OnDisconnected(object? sender, string reason)
    {
        IsConnected = false;
        _latest.Clear();
        Disconnected?.Invoke(this, reason);
    }

    private void OnDataReceived(object? sender, byte[] data)
    {
        lock (ReceivedBytes)
            ReceivedBytes.AddRange(data);
        foreach (var message in _reader.Read(data, ex => Console.Error.WriteLine($"Dropped frame: {ex.Message}")))
        {
            BaseMessageDecoder? decoder;
            try
            {
                decoder = MessageDecoderFactory.CreateDecoder(message);
            }
            catch (InvalidPacketException ex)
            {
                Console.Error.WriteLine($"Dropped message: {ex.Message}");
                continue;
            }
            MessageReceived?.Invoke(this, message);
            if (decoder == null)
                continue;
            _latest[decoder.GetType()] = decoder;
            DecoderReceived?.Invoke(this, decoder);
            if (decoder is StatusUpdateDecoder status)
                StatusUpdated?.Invoke(this, status);
        }
    }
}
