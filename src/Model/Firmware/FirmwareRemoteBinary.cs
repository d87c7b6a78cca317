using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Model.Firmware;

/// <summary>
/// A build in the firmware server's index.
/// </summary>
public class FirmwareRemoteBinary
{
    public string BuildName { get; set; } = string.Empty;
    public Models Model { get; set; }
    public int Year { get; set; }
    public int Month { get; set; }
    public int Revision { get; set; }
}
