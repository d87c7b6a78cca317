using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Model.Attributes;

/// <summary>
/// Marks a member that is only offered on the given platform from the given OS build on.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class RequiresPlatformAttribute(PlatformUtils.Platforms platform, int minVersion) : Attribute
{
    public PlatformUtils.Platforms Platform { get; } = platform;
    public int MinVersion { get; } = minVersion;
}
