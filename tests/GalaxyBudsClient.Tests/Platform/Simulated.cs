using Avalonia.Threading;
using BudsSimulator;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Tests.Platform;

/// <summary>
/// Connects the program's BluetoothConnection to one of the simulated earbuds.
/// </summary>
internal static class Simulated
{
    public static SimulatedBluetoothBackend Backend => (SimulatedBluetoothBackend)BluetoothConnection.Instance.Backend;

    public static async Task<SimulatedEarbuds> ConnectAsync(Models model)
    {
        var earbuds = Backend.Devices.First(d => d.Model == (byte)model);
        Settings.Data.Devices.Clear();
        Settings.Data.Devices.Add(new Device { Name = earbuds.Name, MacAddress = earbuds.Address, Model = model });
        Settings.Data.LastDeviceMac = earbuds.Address;
        await BluetoothConnection.Instance.ConnectAsync();
        await Until(() => BluetoothConnection.Instance.Status?.Model == model);
        return earbuds;
    }

    /// <summary>Waits up to five seconds for the condition, then asserts it.</summary>
    public static async Task Until(Func<bool> condition)
    {
        for (var i = 0; i < 100 && !condition(); i++)
            await Task.Delay(50);
        Assert.True(condition());
    }

    /// <summary>Runs the UI thread's jobs until the condition holds, five seconds at most, then asserts it.</summary>
    public static async Task Pump(Func<bool> condition)
    {
        for (var i = 0; i < 250 && !condition(); i++)
        {
            Dispatcher.UIThread.RunJobs();
            await Task.Delay(20);
        }
        Assert.True(condition());
    }
}
