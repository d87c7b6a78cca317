using GalaxyBudsClient.Model.Attributes;

namespace GalaxyBudsClient.Message;

/// <summary>
/// The outcome of a firmware update. The earbuds report Success, Unknown, Session, Copy, Verify,
/// Pending, LowBattery and SessionTimeout in FirmwareResult; the others are found by the program itself.
/// </summary>
public enum FirmwareResults
{
    Success,
    [LocalizableDescription("fw_fail_unknown")]
    Unknown,
    [LocalizableDescription("fw_fail_session")]
    Session,
    [LocalizableDescription("fw_fail_copy")]
    Copy,
    [LocalizableDescription("fw_fail_verify")]
    Verify,
    [LocalizableDescription("fw_fail_pending")]
    Pending,
    [LocalizableDescription("fw_fail_lowbattery")]
    LowBattery,
    [LocalizableDescription("fw_fail_connection")]
    Connection,
    [LocalizableDescription("fw_fail_connection_precheck")]
    ConnectionPrecheck,
    [LocalizableDescription("fw_fail_session_timeout")]
    SessionTimeout,
    [LocalizableDescription("fw_fail_control_timeout")]
    ControlTimeout,
    [LocalizableDescription("fw_fail_no_magic")]
    NoMagic,
    [LocalizableDescription("fw_fail_size_null")]
    SizeNull,
    [LocalizableDescription("fw_fail_no_segments")]
    NoSegments,
}
