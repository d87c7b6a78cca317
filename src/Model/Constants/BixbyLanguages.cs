/*
 * Lists the languages offered for Bixby, each with its culture tag as a Description string.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using System.ComponentModel;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum BixbyLanguages
{
    [Description("de-DE")]
    de,
    [Description("en-GB")]
    enGb,
    [Description("en-US")]
    enUs,
    [Description("es-ES")]
    es,
    [Description("fr-FR")]
    fr,
    [Description("it-IT")]
    it,
    /// <summary>
    /// The member name does not spell the tag: kr carries ko-KR, so code needing the tag must read
    /// the Description.
    /// </summary>
    [Description("ko-KR")]
    kr,
    [Description("pt-BR")]
    br,
    [Description("zh-CN")]
    cn,
    [Description("hu-HU")]
    hu,
}
