using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Model.Interfaces;

/// <summary>
/// Battery levels (percent) and placement that the earbuds report on connect and on each change.
/// </summary>
public interface IBasicStatusUpdate
{
    int BatteryL { get; }
    int BatteryR { get; }
    int BatteryCase { get; }
    PlacementStates PlacementL { get; }
    PlacementStates PlacementR { get; }
}
