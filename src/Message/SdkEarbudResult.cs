using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message;

/// <summary>
/// The result code that a response from the earbuds carries (one byte).
/// </summary>
[CompiledEnum]
public enum SdkEarbudResult
{
    Success,
    Failed,
    NotSupported,
    InvalidParameter,
    Busy
}
