/*
 * These tests check that device specs are looked up by model. Every model value must resolve to a
 * spec for that same device, and the NULL model's spec must have no features. A value cast from a
 * plain integer must get back the NULL spec object itself. Feature support and limits must differ
 * between models.
 */
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Specifications;
using Xunit;

namespace GalaxyBudsClient.Tests.Model;

public class SpecificationsTests
{
    [Fact]
    public void EveryModelHasItsOwnSpec()
    {
        foreach (var model in ModelsExtensions.GetValues())
            Assert.Equal(model, DeviceSpecHelper.FindByModel(model).Device);
        Assert.Empty(DeviceSpecHelper.FindByModel(Models.NULL).Features);
        // Assert.Same needs the very same instance, not just an equal spec.
        Assert.Same(DeviceSpecHelper.FindByModel(Models.NULL), DeviceSpecHelper.FindByModel((Models)99));
    }

    [Fact]
    public void FeaturesDifferBetweenModels()
    {
        Assert.False(DeviceSpecHelper.FindByModel(Models.Buds).Supports(Features.Anc));
        Assert.True(DeviceSpecHelper.FindByModel(Models.Buds2Pro).Supports(Features.Anc));
        Assert.Equal(4, DeviceSpecHelper.FindByModel(Models.Buds2Pro).MaximumLeftRightAmbientVolume);
    }
}
