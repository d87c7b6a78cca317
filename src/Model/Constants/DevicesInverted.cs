/*
 * Holds the same members and keys as Devices, L then R; only the enum type differs.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum DevicesInverted
{
    [LocalizableDescription(@"left")]
    L,
    [LocalizableDescription(@"right")]
    R,
}
