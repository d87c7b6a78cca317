/*
 * Tests firmware reading, listing and installing against a FirmwareServer.Server that serves the
 * sample files beside the test assembly on a free port. One good sample is loaded and single
 * corruptions of it are refused, the page view model filters the server's index, and
 * FirmwareTransfer runs against the connected simulated earbuds, whose changed state each test
 * puts back in a finally block.
 */
using System.Buffers.Binary;
using GalaxyBudsClient.Interface.ViewModels.Pages;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Firmware;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Tests.Platform;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Tests.Firmware;

public class FirmwareTests
{
    // The firmware server stand-in with its sample files, on a free port for this test run.
    private static readonly FirmwareServer.Server Server = new(Path.Combine(AppContext.BaseDirectory, "firmware"), 0);

    /// <summary>
    /// Reads a new copy of the file named build + ".bin" on each call, so a test may alter its
    /// bytes without affecting other tests.
    /// </summary>
    private static byte[] Sample(string build) =>
        File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "firmware", build + ".bin"));

    /// <summary>
    /// Each row names one corruption and the localization key whose text the FirmwareException must
    /// carry; a null key means the file must load.
    /// </summary>
    [Theory]
    [InlineData("", null)]
    [InlineData("magic", "fw_fail_no_magic")]
    [InlineData("size", "fw_fail_size_null")]
    [InlineData("trailing byte", "fw_fail_no_segments")]
    [InlineData("no segments", "fw_fail_no_segments")]
    [InlineData("model", "fw_select_verify_model_mismatch_fail")]
    public void FirmwareBinary_ReadsAGoodFile_AndRefusesABadOne(string fault, string? refusal)
    {
        var data = Sample("R510XXU0AXB2");
        var model = Models.Buds2Pro;
        switch (fault)
        {
            case "magic": data[0] = (byte)'X'; break;
            // One byte short, the data no longer matches the size field at offset 4, which still
            // holds the full length.
            case "size": data = data[..^1]; break;
            case "trailing byte":
                // Rewriting the size field after appending a zero keeps the size right, so only
                // the stray byte after the last segment is left to refuse.
                data = [..data, 0];
                BinaryPrimitives.WriteUInt32LittleEndian(data.AsSpan(4), (uint)data.Length);
                break;
            // Byte 9 is the build name length N, so offset 10 + N starts the little-endian u16
            // segment count; for this 12-character name these are bytes 22 and 23.
            case "no segments": data[10 + data[9]] = data[11 + data[9]] = 0; break;
            case "model": model = Models.BudsPlus; break;
        }

        if (refusal == null)
        {
            var binary = new FirmwareBinary(data, model);
            Assert.Equal("R510XXU0AXB2", binary.BuildName);
            Assert.Equal(3, binary.Segments.Count);
        }
        else
            Assert.Equal(Loc.Resolve(refusal), Assert.Throws<FirmwareException>(() => new FirmwareBinary(data, model)).Message);
    }

    [Fact]
    public async Task AvailableFirmware_ListsNewerBuildsOfTheModel_AndOlderOnesWithDowngrades()
    {
        Settings.Data.FirmwareServer = Server.Address.ToString();
        await Simulated.ConnectAsync(Models.Buds2Pro);
        var page = new FirmwarePageViewModel();

        // Of the three model 6 and two model 2 builds on the server, only newer model 6 ones are
        // expected, newest first: XD1 reads as year 2001 + 23 = 2024, month 4.
        await page.RefreshAsync();
        Assert.Equal(["R510XXU0AXD1", "R510XXU0AXB2"], page.AvailableFirmware.Select(b => b.BuildName));
        Assert.False(page.NoResults);

        // The list follows the flag without another RefreshAsync and now also holds the older VK1
        // build.
        page.IsDowngradingAllowed = true;
        Assert.Equal(["R510XXU0AXD1", "R510XXU0AXB2", "R510XXU0AVK1"], page.AvailableFirmware.Select(b => b.BuildName));
    }

    [Fact]
    public async Task Install_TransfersTheBuild_AndTheEarbudsReportItAfterRestarting()
    {
        Settings.Data.FirmwareServer = Server.Address.ToString();
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        var version = earbuds.FirmwareVersion;
        try
        {
            var build = (await FirmwareServerClient.GetIndexAsync()).First(b => b.BuildName == "R510XXU0AXD1");
            var binary = new FirmwareBinary(await FirmwareServerClient.DownloadAsync(build), Models.Buds2Pro);
            var transfer = new FirmwareTransfer(binary, BluetoothConnection.Instance);

            // The simulator takes the new version when the transfer ends, while the connection's
            // status learns it only once the earbuds report again, hence the wait.
            Assert.Equal(FirmwareResults.Success, await transfer.RunAsync());
            Assert.Equal(100, transfer.Percent);
            Assert.Equal("R510XXU0AXD1", earbuds.FirmwareVersion);
            await Simulated.Until(() => BluetoothConnection.Instance.Status?.FirmwareVersion == "R510XXU0AXD1");
        }
        finally
        {
            earbuds.FirmwareVersion = version;
        }
    }

    [Fact]
    public async Task Install_WithLowBattery_IsRefusedByTheEarbuds()
    {
        var earbuds = await Simulated.ConnectAsync(Models.Buds2Pro);
        var (left, right) = (earbuds.BatteryLeft, earbuds.BatteryRight);
        Simulated.Backend.Execute("drain 100");
        try
        {
            var transfer = new FirmwareTransfer(new FirmwareBinary(Sample("R510XXU0AXD1"), Models.Buds2Pro), BluetoothConnection.Instance);

            Assert.Equal(FirmwareResults.LowBattery, await transfer.RunAsync());
            Assert.NotEqual("R510XXU0AXD1", earbuds.FirmwareVersion);
        }
        finally
        {
            (earbuds.BatteryLeft, earbuds.BatteryRight) = (left, right);
        }
    }
}
