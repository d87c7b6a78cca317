/*
 * Lists the interface languages, each with a Description holding its display name; custom instead
 * holds a file name.
 */
using GalaxyBudsClient.Generated.Model.Attributes;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GalaxyBudsClient.Model.Constants;

[CompiledEnum]
public enum Locales
{
    /// <summary>
    /// en is the first member, value 0, so it is the default Locales value.
    /// </summary>
    [Description("English")]
    en,
    [Description("Farsi(Persian)")]
    fa,
    [Description("German")]
    de,
    [Description("Spanish")]
    es,
    [Description("Portuguese Brazil")]
    br,
    [Description("Portuguese")]
    pt,
    [Description("Polish")]
    pl,
    [Description("Italian")]
    it,
    [Description("Korean")]
    ko,
    [Description("Japanese")]
    ja,
    [Description("Russian")]
    ru,
    [Description("Ukrainian")]
    ua,
    [Description("Czech")]
    cz,
    [Description("Turkish")]
    tr,
    [Description("Chinese (Simplified)")]
    cn,
    [Description("Chinese (Traditional)")]
    tw,
    /// <summary>
    /// The trailing underscore is needed because in is a C# keyword and cannot stand as a plain
    /// identifier.
    /// </summary>
    [Description("Indonesian")]
    in_,
    [Description("Vietnamese")]
    vn,
    [Description("Greek")]
    gr,
    [Description("Romanian")]
    ro,
    [Description("Hebrew")]
    il,
    [Description("French")]
    fr,
    [Description("Hungarian")]
    hu,
    [Description("Dutch")]
    nl,
    [Description("Swedish")]
    sv,
    /// <summary>
    /// The Description here is a file name rather than a language name, and IgnoreDataMember keeps
    /// this member out of serializers that honour that attribute.
    /// </summary>
    [Description("custom_language.xaml")]
    [IgnoreDataMember]
    custom,
}
