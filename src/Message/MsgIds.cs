using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message;

/// <summary>
/// The id byte of a message frame.
/// </summary>
[CompiledEnum]
public enum MsgIds : byte
{
    StatusUpdated = 0x01
}
