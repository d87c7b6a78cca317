// Stand-in for the earbuds and the operating system's Bluetooth stack (this machine has neither).
// The Bluetooth side: paired devices, one connection, bytes both ways, events, and the standard input reader.
using GalaxyBudsClient.Platform.Interfaces;
using GalaxyBudsClient.Platform.Model;

namespace BudsSimulator;

public sealed class SimulatedBluetoothBackend : IBluetoothBackend
{
    private static SimulatedBluetoothBackend? _console;
    private static int _consoleStarted;

    private readonly object _sync = new();
    private readonly FrameParser _parser = new();
    private Task _events = Task.CompletedTask;

    public SimulatedBluetoothBackend()
    {
        Devices = SimulatedEarbuds.CreateDefaults(_sync);
        _console = this;
        if (Interlocked.Exchange(ref _consoleStarted, 1) == 0)
            new Thread(ReadConsole) { IsBackground = true, Name = "BudsSimulator stdin" }.Start();
    }

    /// <summary>The simulated paired earbuds, with their live state.</summary>
    public IReadOnlyList<SimulatedEarbuds> Devices { get; }
    public SimulatedEarbuds? ConnectedDevice { get; private set; }

    public event EventHandler? Connected;
    public event EventHandler<string>? Disconnected;
    public event EventHandler<byte[]>? DataReceived;

    public IReadOnlyList<BluetoothDevice> GetPairedDevices()
    {
        lock (_sync) return Devices.Select(d => new BluetoothDevice(d.Name, d.Address)).ToList();
    }

    /// <summary>Completes once the Connected event has been raised; the first status follows it.</summary>
    public Task ConnectAsync(string macAddress)
    {
        lock (_sync)
        {
            var device = Devices.FirstOrDefault(d => d.Address.Equals(macAddress, StringComparison.OrdinalIgnoreCase))
                         ?? throw new IOException($"No paired device with address {macAddress}");
            if (ConnectedDevice == device) return _events;
            if (ConnectedDevice != null) Drop("connecting to another device");
            ConnectedDevice = device;
            _parser.Reset();
            var connected = Post(() => Connected?.Invoke(this, EventArgs.Empty));
            device.Attach(this);
            return connected;
        }
    }

    public Task DisconnectAsync() => Drop("disconnected by the program");

    public Task SendAsync(byte[] data)
    {
        lock (_sync)
        {
            var device = ConnectedDevice ?? throw new IOException("Not connected");
            foreach (var (type, id, payload) in _parser.Read(data, device.FrameDropped))
            {
                if (ConnectedDevice != device) break; // the earbuds dropped the connection
                device.Receive(type, id, payload);
            }
        }
        return Task.CompletedTask;
    }

    /// <summary>Completes when every event raised so far has been delivered.</summary>
    public Task WhenDelivered()
    {
        lock (_sync) return _events;
    }

    /// <summary>
    /// Runs a wearer command on the connected earbuds, as typed on standard input (tap left|right, wake,
    /// out|in|case left|right, drain [percent], status); prints its confirmation and returns it.
    /// </summary>
    public string Execute(string command)
    {
        var words = command.Trim().ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string line;
        lock (_sync)
            line = words.Length == 0 ? SimulatedEarbuds.Help
                : ConnectedDevice is not { } device ? "no earbuds connected; " + SimulatedEarbuds.Help
                : device.Command(words[0], words.Length > 1 ? words[1] : null);
        Console.WriteLine(line);
        return line;
    }

    internal void Deliver(byte[] frame) => Post(() => DataReceived?.Invoke(this, frame));

    /// <summary>Ends the connection from the earbuds' or the stack's side.</summary>
    internal Task Drop(string reason)
    {
        lock (_sync)
        {
            if (ConnectedDevice is not { } device) return _events;
            ConnectedDevice = null;
            device.Detach();
            _parser.Reset();
            return Post(() => Disconnected?.Invoke(this, reason));
        }
    }

    /// <summary>Raises events one after another on the thread pool, in the order they were posted.</summary>
    private Task Post(Action raise)
    {
        lock (_sync)
            return _events = _events.ContinueWith(_ =>
            {
                try { raise(); }
                catch (Exception e) { Console.Error.WriteLine($"BudsSimulator: an event handler failed: {e}"); }
            }, TaskScheduler.Default);
    }

    private static void ReadConsole()
    {
        try
        {
            while (Console.In.ReadLine() is { } line)
                if (line.Trim().Length > 0) _console?.Execute(line);
        }
        catch (Exception e) when (e is IOException or ObjectDisposedException or InvalidOperationException) { }
    }
}
