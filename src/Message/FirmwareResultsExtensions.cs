/*
 * Maps each failure in FirmwareResults to its localized text by passing Loc.Resolve the same key
 * that the member's LocalizableDescription attribute names. Success, and any number that is not a
 * named member, fall to the default arm and give "<null>". A new failure member needs its own arm
 * here as well as the attribute, or it will also show "<null>".
 */
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Message;

public static class FirmwareResultsExtensions
{
    /// <summary>
    /// The text of a failure; Success has none and gives "&lt;null&gt;".
    /// </summary>
    public static string GetLocalizedDescription(this FirmwareResults value) => value switch
    {
        FirmwareResults.Unknown => Loc.Resolve("fw_fail_unknown"),
        FirmwareResults.Session => Loc.Resolve("fw_fail_session"),
        FirmwareResults.Copy => Loc.Resolve("fw_fail_copy"),
        FirmwareResults.Verify => Loc.Resolve("fw_fail_verify"),
        FirmwareResults.Pending => Loc.Resolve("fw_fail_pending"),
        FirmwareResults.LowBattery => Loc.Resolve("fw_fail_lowbattery"),
        FirmwareResults.Connection => Loc.Resolve("fw_fail_connection"),
        FirmwareResults.ConnectionPrecheck => Loc.Resolve("fw_fail_connection_precheck"),
        FirmwareResults.SessionTimeout => Loc.Resolve("fw_fail_session_timeout"),
        FirmwareResults.ControlTimeout => Loc.Resolve("fw_fail_control_timeout"),
        FirmwareResults.NoMagic => Loc.Resolve("fw_fail_no_magic"),
        FirmwareResults.SizeNull => Loc.Resolve("fw_fail_size_null"),
        FirmwareResults.NoSegments => Loc.Resolve("fw_fail_no_segments"),
        _ => "<null>"
    };
}
