/*
 * Tests for CompiledEnums' type-keyed lookups. Depending on the enum, descriptions come out
 * localized, as a plain fixed text, or as the raw member name. Values and names must match what
 * Enum.GetValues and Enum.GetNames return, in the same order. Unknown types and mismatched values
 * either fall back or throw.
 */
using GalaxyBudsClient.Generated.Enums;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Utils.Interface;
using Xunit;

namespace GalaxyBudsClient.Tests.Message;

public class CompiledEnumsTests
{
    [Fact]
    public void DescriptionsAreLocalizedPlainOrRaw()
    {
        Assert.Equal(Loc.Resolve("anc"), CompiledEnums.GetDescriptionByType(typeof(NoiseControlModes), NoiseControlModes.NoiseReduction));
        // The key must resolve to text other than itself, or the first assert would also pass with
        // no translation at all.
        Assert.NotEqual("anc", Loc.Resolve("anc"));
        Assert.Equal("en-US", CompiledEnums.GetDescriptionByType(typeof(BixbyLanguages), BixbyLanguages.enUs));
        Assert.Equal("FitTestResult", CompiledEnums.GetDescriptionByType(typeof(MsgIds), MsgIds.FitTestResult));
        Assert.Equal(Loc.Resolve("gft_good"), CompiledEnums.GetDescriptionByType(typeof(FitTestDecoder.Result), FitTestDecoder.Result.Good));
    }

    [Fact]
    public void ValuesAndNamesMatchTheEnum()
    {
        Assert.Equal(Enum.GetValues<MsgIds>(), (MsgIds[])CompiledEnums.GetValuesByType(typeof(MsgIds)));
        Assert.Equal(Enum.GetNames<MsgIds>(), CompiledEnums.GetNamesByType(typeof(MsgIds)));
        Assert.Equal(Enum.GetValues<SdkEarbudResult>(), (SdkEarbudResult[])CompiledEnums.GetValuesByType(typeof(SdkEarbudResult)));
        Assert.Equal(Enum.GetNames<TouchOptions>(), CompiledEnums.GetNamesByType(typeof(TouchOptions)));
        Assert.Equal(Enum.GetValues<FitTestDecoder.Result>(), (FitTestDecoder.Result[])CompiledEnums.GetValuesByType(typeof(FitTestDecoder.Result)));
        Assert.Equal(Enum.GetNames<FitTestDecoder.Result>(), CompiledEnums.GetNamesByType(typeof(FitTestDecoder.Result)));
    }

    [Fact]
    public void UnknownTypeFallsBackOrThrows()
    {
        var type = typeof(int);
        // For a type it does not know, the description is a fixed placeholder, while the value and
        // name lookups throw.
        Assert.Equal("<unknown>", CompiledEnums.GetDescriptionByType(type, 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => CompiledEnums.GetValuesByType(type));
        Assert.Throws<ArgumentOutOfRangeException>(() => CompiledEnums.GetNamesByType(type));
    }

    [Fact]
    public void BoxedValueOfAnotherTypeFallsBackToToString()
    {
        Assert.Equal("2", CompiledEnums.GetDescriptionByType(typeof(NoiseControlModes), 2));
        // A value whose type differs from the given enum is described by its ToString, so
        // FitTestDecoder.Result.Good looked up under Themes gives its member name.
        Assert.Equal("Good", CompiledEnums.GetDescriptionByType(typeof(Themes), FitTestDecoder.Result.Good));
        // A null value throws instead of falling back.
        Assert.Throws<NullReferenceException>(() => CompiledEnums.GetDescriptionByType(typeof(MsgIds), null!));
    }
}
