namespace GalaxyBudsClient.Model.Specifications;

/// <summary>
/// Something that only some models can do; the pages hide what the connected model lacks.
/// </summary>
public enum Features
{
    AmbientSound,
    AmbientSoundVolume,
    AmbientExtraLoud,
    AmbientVoiceFocus,
    AmbientCustomize,
    Anc,
    AncNoiseReductionLevels,
    NoiseControlsWithOneEarbud,
    DetectConversations,
    StereoPan,
    DoubleEdgeTouch,
    BixbyWakeUp,
    FitTest,
    SmartThingsFind,
    CradleSerialNumber,
    BuildInfo,
    DebugSku,
    BatteryType,
}
