/*
 * Names the two earbuds, L and R, labelled with the left and right LocalizableDescription keys.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum Devices
{
    [LocalizableDescription(@"left")]
    L,
    [LocalizableDescription(@"right")]
    R,
}
