/*
 * Lists the appearance themes with LocalizableDescription keys; DarkMica carries a
 * RequiresPlatform attribute naming Windows and 22_000, and System is marked IgnoreDataMember.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using GalaxyBudsClient.Model.Attributes;
using GalaxyBudsClient.Platform;
using System.Runtime.Serialization;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum Themes
{
    /// <summary>
    /// Light is value 0, the default Themes value.
    /// </summary>
    [LocalizableDescription("darkmode_disabled")]
    Light,
    [LocalizableDescription("darkmode_enabled")]
    Dark,
    [LocalizableDescription("darkmode_blur_enabled")]
    DarkBlur,
    [LocalizableDescription("darkmode_mica_enabled")]
    [RequiresPlatform(PlatformUtils.Platforms.Windows, 22_000)]
    DarkMica,
    [LocalizableDescription("darkmode_system")]
    [IgnoreDataMember]
    System,
}
