using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Model.Config;

/// <summary>
/// Earbuds registered with the program.
/// </summary>
public class Device
{
    public string Name { get; set; } = string.Empty;
    public string MacAddress { get; set; } = string.Empty;
    public Models Model { get; set; }
}
