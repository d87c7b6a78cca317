/*
 * Lists the five SdkEarbudResult members and their names in declaration order, so index i of
 * GetValues pairs with index i of GetNames; each call returns a new array.
 */
namespace GalaxyBudsClient.Message;

public static class SdkEarbudResultExtensions
{
    public static SdkEarbudResult[] GetValues() =>
    [
        SdkEarbudResult.Success, SdkEarbudResult.Failed, SdkEarbudResult.NotSupported,
        SdkEarbudResult.InvalidParameter, SdkEarbudResult.Busy
    ];

    public static string[] GetNames() =>
    [
        nameof(SdkEarbudResult.Success), nameof(SdkEarbudResult.Failed), nameof(SdkEarbudResult.NotSupported),
        nameof(SdkEarbudResult.InvalidParameter), nameof(SdkEarbudResult.Busy)
    ];
}
