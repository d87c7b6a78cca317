/*
 * The frame's type byte: Request is 0, Response 1.
 */
using GalaxyBudsClient.Generated.Model.Attributes;

namespace GalaxyBudsClient.Message;

[CompiledEnum]
public enum MsgTypes
{
    Request,
    Response,
}
