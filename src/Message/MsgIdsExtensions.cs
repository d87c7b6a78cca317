namespace GalaxyBudsClient.Message;

public static class MsgIdsExtensions
{
    public static MsgIds[] GetValues() => [MsgIds.StatusUpdated];

    public static string[] GetNames() => [nameof(MsgIds.StatusUpdated)];
}
