/*
 * Converts between MsgTypes values and their names without reflection, covering the two named
 * members, Request and Response. It offers fast ToString, defined-value checks, parsing, and
 * listings of values and names.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace GalaxyBudsClient.Message;

public static class MsgTypesExtensions
{
    /// <summary>
    /// Equals the number of named members in GetValues and GetNames; keep all three in step when a
    /// member is added.
    /// </summary>
    public const Int32 Length = 2;
    /// <summary>
    /// Named members yield compile-time constant names; any other value falls back to
    /// Enum.ToString, which gives its number.
    /// </summary>
    public static String ToStringFast(this MsgTypes value) =>
        value switch
        {
            MsgTypes.Request => nameof(MsgTypes.Request),
            MsgTypes.Response => nameof(MsgTypes.Response),
            _ => value.ToString()
        };
    public static Boolean IsDefined(this MsgTypes value) =>
        value switch
        {
            MsgTypes.Request => true,
            MsgTypes.Response => true,
            _ => false
        };
    /// <summary>
    /// Matching is case-sensitive, and numeric text such as "0" returns false.
    /// </summary>
    public static Boolean IsDefined(String name) =>
        name switch
        {
            nameof(MsgTypes.Request) => true,
            nameof(MsgTypes.Response) => true,
            _ => false
        };
    /// <summary>
    /// Null returns false. Names match ordinally, optionally ignoring case; otherwise any Int32
    /// text, e.g. "7", succeeds and is cast even when no member has that value.
    /// </summary>
    public static Boolean TryParse([NotNullWhen(true)] String? name, out MsgTypes value, Boolean ignoreCase = false)
    {
        StringComparison comparison = ignoreCase
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;

        switch (name)
        {
            case null:
                break;
            case var _ when name.Equals(nameof(MsgTypes.Request), comparison):
                value = MsgTypes.Request;
                return true;
            case var _ when name.Equals(nameof(MsgTypes.Response), comparison):
                value = MsgTypes.Response;
                return true;

            default:
                if (Int32.TryParse(name, out Int32 number))
                {
                    value = (MsgTypes)number;
                    return true;
                }
                break;
        }

        value = default;
        return false;
    }
    /// <summary>
    /// A new array is built on every call.
    /// </summary>
    public static MsgTypes[] GetValues() => new[]
    {
        MsgTypes.Request,
        MsgTypes.Response
    };
    public static String[] GetNames() => new[]
    {
        nameof(MsgTypes.Request),
        nameof(MsgTypes.Response)
    };
}
