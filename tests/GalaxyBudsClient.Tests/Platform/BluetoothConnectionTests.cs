/*
 * These tests drive the program's BluetoothConnection end to end. The first three use the shared
 * singleton wired to simulated earbuds through the Simulated helper. They check that status is
 * read on connect, that a sent message changes the earbuds, and that a dispatched event reaches
 * them. The last one builds its own connection over ByteBackend to test how incoming bytes are
 * parsed. Each connect reads its target from Settings.Data.LastDeviceMac, so the settings must be
 * filled in before ConnectAsync is called.
 */
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Platform.Interfaces;
using GalaxyBudsClient.Platform.Model;
using GalaxyBudsClient.Utils;

namespace GalaxyBudsClient.Tests.Platform;

public class BluetoothConnectionTests
{
    [Fact]
    public async Task Connect_ReadsTheStatusOfTheActiveDevice()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        var connection = BluetoothConnection.Instance;

        Assert.True(connection.IsConnected);
        Assert.Equal(Models.Buds2Pro, connection.CurrentModel);
        Assert.Equal(earbuds.BatteryLeft, connection.Status!.BatteryL);
        Assert.Equal(earbuds.FirmwareVersion, connection.Status.FirmwareVersion);
    }

    [Fact]
    public async Task SetMessage_ChangesTheEarbudsAndTheStatusFollows()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        // Steps to the next preset and wraps at the end, so with 5 presets 4 becomes 0; the new
        // value differs from the current one whenever there is more than one preset.
        var preset = (earbuds.EqPreset + 1) % earbuds.EqPresets;

        await BluetoothConnection.Instance.SendAsync(new SetEqualizerEncoder(true, preset));

        // The status update comes back asynchronously, so this polls rather than asserting at
        // once.
        await Simulated.Until(() => BluetoothConnection.Instance.Status!.EqPreset == preset);
        Assert.Equal(preset, earbuds.EqPreset);
    }

    [Fact]
    public async Task DispatchedEvent_ReachesTheEarbuds()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        var locked = earbuds.TouchpadLocked;

        await EventDispatcher.Instance.DispatchAsync(Event.LockTouchpadToggle);

        await Simulated.Until(() => earbuds.TouchpadLocked != locked);
        // Both the simulated earbuds and the connection's status must reflect the toggle.
        await Simulated.Until(() => BluetoothConnection.Instance.Status!.IsTouchpadLocked != locked);
    }

    [Fact]
    public async Task CorruptFrame_IsDroppedAndTheNextOneRead()
    {
        var backend = new ByteBackend();
        var connection = new BluetoothConnection(backend);
        // Registers a device and marks it as last used, so ConnectAsync has a target to connect
        // to.
        Settings.Data.Devices.Add(new Device { MacAddress = "00:11", Model = Models.Buds });
        Settings.Data.LastDeviceMac = "00:11";
        await connection.ConnectAsync();
        var payload = new byte[30];
        payload[0] = 42;
        var frame = new DeviceMessage(MsgIds.StatusUpdated, MsgTypes.Response, payload).Encode();
        var corrupt = (byte[])frame.Clone();
        // Inverts one byte so the copy no longer forms a valid frame.
        corrupt[6] ^= 0xFF;

        // The corrupt frame and the first 10 bytes of a good one arrive in one chunk, and the rest
        // arrives later. This checks that the bad frame is discarded and the partial one is
        // buffered until it completes.
        backend.Receive([..corrupt, ..frame[..10]]);
        backend.Receive(frame[10..]);

        Assert.True(connection.IsConnected);
        Assert.Equal(42, connection.Status!.BatteryL);
    }

    /// <summary>A backend whose received bytes the test writes.</summary>
    private class ByteBackend : IBluetoothBackend
    {
        public IReadOnlyList<BluetoothDevice> GetPairedDevices() => [];
        public Task ConnectAsync(string macAddress)
        {
            // Raises Connected before returning, so the connection sees the link come up during
            // ConnectAsync.
            Connected?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }
        public Task DisconnectAsync() => Task.CompletedTask;
        public Task SendAsync(byte[] data) => Task.CompletedTask;
        /// <summary>
        /// The event fires on the caller's thread, and the test asserts straight after Receive with
        /// no wait.
        /// </summary>
        public void Receive(byte[] data) => DataReceived?.Invoke(this, data);
        public event EventHandler? Connected;
        public event EventHandler<string>? Disconnected;
        public event EventHandler<byte[]>? DataReceived;
    }
}
