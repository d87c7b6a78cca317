// Stand-in for the earbuds and the operating system's Bluetooth stack (this machine has neither).
// One simulated pair of earbuds: its state and its answers to the program's messages.
using System.Text;

namespace BudsSimulator;

public sealed partial class SimulatedEarbuds
{
    public enum Placement : byte { Disconnected, Wearing, Idle, Case, ClosedCase, Charging }
    public enum NoiseControl : byte { Off, AmbientSound, NoiseReduction, Adaptive }
    public enum TouchOption : byte { Voice, QuickAmbientSound, Volume, VolumeUp, VolumeDown, AmbientSound, SwitchNoiseControls, Spotify, Custom }

    [Flags] public enum Feature
    {
        None, Ambient = 1, Anc = 2, AncLevel = 4, NcWithOneEarbud = 8, VoiceDetect = 16, ExtraLoud = 32, VoiceFocus = 64,
        AmbientCustomize = 128, StereoBalance = 256, DoubleEdgeTouch = 512, Bixby = 1024, FitTest = 2048,
        SmartThingsFind = 4096, CradleInfo = 8192, BuildInfo = 16384,
    }

    /// <summary>From a fit test's start to its result; how long a firmware session waits for data.</summary>
    public static TimeSpan FitTestDuration { get; set; } = TimeSpan.FromSeconds(1.5);
    public static TimeSpan FirmwareTimeout { get; set; } = TimeSpan.FromSeconds(5);

    private readonly object _sync;
    private SimulatedBluetoothBackend? _link;
    private int _connection, _fitRun;
    private readonly long[] _taps = new long[2];
    private readonly TimeSpan[] _worn = new TimeSpan[2];
    private readonly DateTime?[] _wornSince = [DateTime.UtcNow, DateTime.UtcNow]; // both worn at start
    private readonly Dictionary<string, long> _usage = new() { ["CONNECT"] = 0, ["NC_SWITCH"] = 0, ["FIND"] = 0, ["FITTEST"] = 0, ["WAKEUP"] = 0 };

    internal SimulatedEarbuds(object sync) => _sync = sync;

    // identity and model (limits, features)
    public string Name { get; internal set; } = "";
    public string Address { get; internal init; } = "";
    public byte Model { get; internal init; }
    public string ModelName { get; internal init; } = "";
    public string ModelNumber { get; internal init; } = "";
    public byte Color { get; internal init; }
    public int MaxAmbientVolume { get; internal init; }
    public int MaxLeftRightAmbientVolume { get; internal init; }
    public int EqPresets { get; internal init; }
    public Feature Features { get; internal init; }
    public string SerialNumber { get; internal init; } = "";
    public bool Has(Feature f) => (Features & f) == f;
    public bool IsConnected => _link != null;

    // status
    public int BatteryLeft { get; internal set; }
    public int BatteryRight { get; internal set; }
    public int BatteryCase { get; internal set; }
    public Placement PlacementLeft { get; private set; } = Placement.Wearing;
    public Placement PlacementRight { get; private set; } = Placement.Wearing;
    public NoiseControl NoiseControlMode { get; internal set; }
    public int AmbientVolume { get; internal set; }
    public bool AncLevelHigh { get; internal set; }
    public bool NcWithOneEarbud { get; internal set; }
    public bool VoiceDetect { get; internal set; }
    public byte VoiceDetectTimeout { get; internal set; }
    public bool AmbientExtraLoud { get; internal set; }
    public bool AmbientVoiceFocus { get; internal set; }
    public bool AmbientCustomize { get; internal set; }
    public int AmbientVolumeLeft { get; internal set; }
    public int AmbientVolumeRight { get; internal set; }
    public int AmbientTone { get; internal set; }
    public bool EqualizerOn { get; internal set; }
    public int EqPreset { get; internal set; }
    public int StereoBalance { get; internal set; } = 16;
    public bool TouchpadLocked { get; internal set; }
    public bool DoubleEdgeTouch { get; internal set; }
    public TouchOption TouchLeft { get; internal set; }
    public TouchOption TouchRight { get; internal set; }
    public bool BixbyWakeUp { get; internal set; }
    public byte BixbyLanguage { get; internal set; } = Wire.BixbyEnUs;
    public string FirmwareVersion { get; internal set; } = "";

    // find my earbuds, SmartThings Find
    public bool Searching { get; private set; }
    public bool MutedLeft { get; private set; }
    public bool MutedRight { get; private set; }
    public bool FmmLinked { get; internal set; }
    public string FmmIv { get; internal set; } = "";
    public string FmmSecretKey { get; internal set; } = "";
    public string FmmToken { get; internal set; } = "";
    public string FmmRegion { get; internal set; } = "";
    public bool FitTestRunning { get; private set; }

    /// <summary>Counters of the metering report, in report order.</summary>
    public IReadOnlyDictionary<string, long> Metering => _metering;
    private readonly Dictionary<string, long> _metering = new()
    {
        ["frames_received"] = 0, ["frames_dropped"] = 0, ["frames_sent"] = 0, ["settings_changed"] = 0,
        ["malformed_payloads"] = 0, ["firmware_updates"] = 0,
    };

    /// <summary>The usage log as the usage report sends it: id, kind, detail ('L', 'R' or '\0'), value.</summary>
    public List<(string Id, byte Type, char Detail, long Value)> UsageLog()
    {
        lock (_sync) return BuildUsageLog();
    }

    private List<(string, byte, char, long)> BuildUsageLog()
    {
        var now = DateTime.UtcNow;
        var log = new List<(string, byte, char, long)>();
        for (var s = 0; s < 2; s++) log.Add(("TAP", Wire.Counter, "LR"[s], _taps[s]));
        for (var s = 0; s < 2; s++) log.Add(("WEAR", Wire.Duration, "LR"[s], (long)(_worn[s] + (now - (_wornSince[s] ?? now))).TotalSeconds));
        log.AddRange(_usage.Select(u => (u.Key, Wire.Counter, '\0', u.Value)));
        log.Add(("BATTERY", Wire.Level, 'L', BatteryLeft));
        log.Add(("BATTERY", Wire.Level, 'R', BatteryRight));
        return log;
    }

    internal static SimulatedEarbuds[] CreateDefaults(object sync) =>
    [
        new(sync)
        {
            Name = "Galaxy Buds2 Pro (A1B2)", Address = "64:03:7F:A1:B2:01", Model = 6, ModelName = "Galaxy Buds2 Pro",
            ModelNumber = "SM-R510", Color = 36 /* Buds2ProGrey */, MaxAmbientVolume = 3, MaxLeftRightAmbientVolume = 4,
            EqPresets = 5, SerialNumber = "R510SIM0A1B2",
            Features = Feature.Ambient | Feature.Anc | Feature.AncLevel | Feature.NcWithOneEarbud | Feature.VoiceDetect |
                       Feature.ExtraLoud | Feature.VoiceFocus | Feature.AmbientCustomize | Feature.StereoBalance |
                       Feature.Bixby | Feature.FitTest | Feature.SmartThingsFind | Feature.CradleInfo | Feature.BuildInfo,
            BatteryLeft = 82, BatteryRight = 77, BatteryCase = 64, NoiseControlMode = NoiseControl.NoiseReduction,
            AmbientVolume = 2, AmbientVolumeLeft = 2, AmbientVolumeRight = 2, AmbientTone = 2, EqualizerOn = true, EqPreset = 2,
            TouchLeft = TouchOption.SwitchNoiseControls, TouchRight = TouchOption.Voice, BixbyWakeUp = true,
            FirmwareVersion = "R510XXU0AWF3", FmmLinked = true, FmmIv = "4f1c9a02d7e35b68",
            FmmSecretKey = "9b2e41c7f05a83d6e1b47c20a9f3d815", FmmToken = "stf-7d3a-41b9-92e0", FmmRegion = "EU",
        },
        new(sync)
        {
            Name = "Galaxy Buds+ (C3D4)", Address = "64:03:7F:C3:D4:02", Model = 2, ModelName = "Galaxy Buds+",
            ModelNumber = "SM-R175", Color = 5 /* BudsPlusBlack */, MaxAmbientVolume = 2, MaxLeftRightAmbientVolume = 0,
            EqPresets = 5, SerialNumber = "R175SIM0C3D4",
            Features = Feature.Ambient | Feature.ExtraLoud | Feature.DoubleEdgeTouch | Feature.Bixby,
            BatteryLeft = 56, BatteryRight = 61, BatteryCase = 38, NoiseControlMode = NoiseControl.Off, AmbientVolume = 1,
            TouchLeft = TouchOption.AmbientSound, TouchRight = TouchOption.Volume, FirmwareVersion = "R175XXU0AUB1",
        },
    ];

    private byte[] Status() => new PayloadWriter()
        .U8(BatteryLeft).U8(BatteryRight).U8(BatteryCase).U8((byte)PlacementLeft).U8((byte)PlacementRight)
        .U8(Model).U8(Color).U8((byte)NoiseControlMode).U8(AmbientVolume).Bool(AncLevelHigh).Bool(NcWithOneEarbud)
        .Bool(VoiceDetect).U8(VoiceDetectTimeout).Bool(AmbientExtraLoud).Bool(AmbientVoiceFocus).Bool(AmbientCustomize)
        .U8(AmbientVolumeLeft).U8(AmbientVolumeRight).U8(AmbientTone).Bool(EqualizerOn).U8(EqPreset).U8(Has(Feature.StereoBalance) ? StereoBalance : 0)
        .Bool(TouchpadLocked).Bool(DoubleEdgeTouch).U8((byte)TouchLeft).U8((byte)TouchRight).Bool(BixbyWakeUp)
        .U8(BixbyLanguage).Str(FirmwareVersion).ToArray();

    internal void Attach(SimulatedBluetoothBackend link)
    {
        _link = link;
        _connection++;
        _usage["CONNECT"]++;
        SendStatus();
    }

    internal void Detach()
    {
        _link = null;
        _connection++;
        _fitRun++;
        FitTestRunning = false;
        Searching = false;
        _firmware = null;
    }

    private void Send(byte id, byte[] payload, byte type = Wire.Response)
    {
        if (_link == null) return;
        _metering["frames_sent"]++;
        _link.Deliver(Wire.Frame(type, id, payload));
    }

    private void SendStatus() => Send(Wire.StatusUpdated, Status());
    private void SendFindState() => Send(Wire.FindMyBudsState, [B(Searching), B(MutedLeft), B(MutedRight)]);
    private static byte B(bool v) => v ? (byte)1 : (byte)0;

    /// <summary>Runs an action after a delay, under the lock, if the same connection is still up.</summary>
    private void Later(TimeSpan delay, Action action)
    {
        var connection = _connection;
        Task.Delay(delay).ContinueWith(_ =>
        {
            lock (_sync)
                if (_connection == connection && _link != null) action();
        }, TaskScheduler.Default);
    }

    internal void FrameDropped() => _metering["frames_dropped"]++;

    /// <summary>One valid frame from the program.</summary>
    internal void Receive(byte type, byte id, byte[] payload)
    {
        _metering["frames_received"]++;
        var r = new PayloadReader(payload);
        try
        {
            if (type == Wire.Response)
            {
                if (id == Wire.FirmwareData) FirmwareData(r);
                return;
            }
            if (id is >= Wire.SetNoiseControlMode and <= Wire.SetBixbyWakeUp)
            {
                ApplySetting(id, r);
                _metering["settings_changed"]++;
                SendStatus();
                return;
            }
            switch (id)
            {
                case Wire.FindMyBuds:
                    var start = r.Bool();
                    if (start && !Searching) _usage["FIND"]++;
                    Searching = start;
                    SendFindState();
                    break;
                case Wire.MuteEarbud:
                    (MutedLeft, MutedRight) = (r.Bool(), r.Bool());
                    SendFindState();
                    break;
                case Wire.FitTest when Has(Feature.FitTest):
                    var run = ++_fitRun;
                    FitTestRunning = r.Bool();
                    if (!FitTestRunning) break;
                    _usage["FITTEST"]++;
                    Later(FitTestDuration, () =>
                    {
                        if (_fitRun != run) return;
                        FitTestRunning = false;
                        Send(Wire.FitTestResult, [Fit(PlacementLeft), Fit(PlacementRight)]);
                    });
                    break;
                case Wire.UsageReport:
                    var usage = new PayloadWriter();
                    foreach (var (uid, kind, detail, value) in BuildUsageLog()) usage.Str(uid).U8(kind).U8(detail).I64(value);
                    Send(Wire.UsageReport, usage.ToArray());
                    break;
                case Wire.MeteringReport:
                    var metering = new PayloadWriter();
                    foreach (var (name, value) in Metering) metering.Str(name).I64(value);
                    Send(Wire.MeteringReport, metering.ToArray());
                    break;
                case Wire.SmartThingsFind:
                    SmartThingsFind(r.U8());
                    break;
                case Wire.SystemInfo:
                    var info = new PayloadWriter();
                    var cradle = Has(Feature.CradleInfo);
                    var build = Has(Feature.BuildInfo);
                    foreach (var s in (string[])["REV1.0", FirmwareVersion, "T" + ModelNumber[3..] + "_2.1", "1.0", Address,
                                 SerialNumber, cradle ? "C" + FirmwareVersion[1..] : "", cradle ? SerialNumber + "C" : "",
                                 build ? $"{FirmwareVersion} release-keys" : "", build ? ModelNumber + "NZAAEUB" : "",
                                 build ? "Li-ion 61 mAh" : ""])
                        info.Str(s);
                    Send(Wire.SystemInfo, info.ToArray());
                    break;
                case Wire.DeviceName:
                    var result = Wire.Success;
                    if (payload.Length > 0)
                    {
                        var n = r.U8();
                        if (n is 0 or > 32 || r.Remaining < n) result = Wire.InvalidParameter;
                        else Name = Encoding.UTF8.GetString(r.Bytes(n));
                    }
                    Send(Wire.DeviceName, new PayloadWriter().U8(result).Str(Name).ToArray());
                    break;
                case Wire.PairingMode:
                    _link?.Drop("the earbuds entered pairing mode");
                    break;
                case Wire.FirmwareSession:
                    FirmwareSession(r.U32(), r.U32(), r.U16());
                    break;
            }
        }
        catch (EndOfStreamException)
        {
            _metering["malformed_payloads"]++;
        }
    }

    private static byte Fit(Placement p) => p == Placement.Wearing ? Wire.FitGood : Wire.FitFailed;

    /// <summary>Applies a Set* request; a field is read before anything changes, so a short payload changes nothing.</summary>
    private void ApplySetting(byte id, PayloadReader r)
    {
        switch (id)
        {
            case Wire.SetNoiseControlMode:
                var mode = (NoiseControl)r.U8();
                if (mode == NoiseControl.Off || (mode == NoiseControl.AmbientSound && Has(Feature.Ambient)) ||
                    (mode == NoiseControl.NoiseReduction && Has(Feature.Anc)))
                    SetNoiseControl(mode);
                break;
            case Wire.SetAmbientVolume when Has(Feature.Ambient): AmbientVolume = Math.Min(r.U8(), MaxAmbientVolume); break;
            case Wire.SetAncLevel when Has(Feature.AncLevel): AncLevelHigh = r.Bool(); break;
            case Wire.SetNcWithOneEarbud when Has(Feature.NcWithOneEarbud): NcWithOneEarbud = r.Bool(); break;
            case Wire.SetVoiceDetect when Has(Feature.VoiceDetect):
                (VoiceDetect, VoiceDetectTimeout) = (r.Bool(), Math.Min(r.U8(), (byte)(Wire.VoiceDetectTimeouts - 1)));
                break;
            case Wire.SetAmbientExtraLoud when Has(Feature.ExtraLoud): AmbientExtraLoud = r.Bool(); break;
            case Wire.SetAmbientVoiceFocus when Has(Feature.VoiceFocus): AmbientVoiceFocus = r.Bool(); break;
            case Wire.SetAmbientCustomize when Has(Feature.AmbientCustomize):
                (AmbientCustomize, AmbientVolumeLeft, AmbientVolumeRight, AmbientTone) = (r.Bool(),
                    Math.Min(r.U8(), MaxLeftRightAmbientVolume), Math.Min(r.U8(), MaxLeftRightAmbientVolume), Math.Min((int)r.U8(), 4));
                break;
            case Wire.SetEqualizer: (EqualizerOn, EqPreset) = (r.Bool(), Math.Min(r.U8(), EqPresets - 1)); break;
            case Wire.SetStereoBalance when Has(Feature.StereoBalance): StereoBalance = Math.Min((int)r.U8(), 32); break;
            case Wire.SetTouchpadLock: TouchpadLocked = r.Bool(); break;
            case Wire.SetDoubleEdgeTouch when Has(Feature.DoubleEdgeTouch): DoubleEdgeTouch = r.Bool(); break;
            case Wire.SetTouchOptions:
                var (left, right) = (r.U8(), r.U8());
                if (left < Wire.TouchOptions) TouchLeft = (TouchOption)left;
                if (right < Wire.TouchOptions) TouchRight = (TouchOption)right;
                break;
            case Wire.SetBixbyWakeUp when Has(Feature.Bixby):
                var (wakeUp, language) = (r.Bool(), r.U8());
                BixbyWakeUp = wakeUp;
                if (language < Wire.BixbyLanguages) BixbyLanguage = language;
                break;
        }
    }

    private void SetNoiseControl(NoiseControl mode)
    {
        if (mode != NoiseControlMode) _usage["NC_SWITCH"]++;
        NoiseControlMode = mode;
    }

    private void SmartThingsFind(byte action)
    {
        var result = Wire.Success;
        if (!Has(Feature.SmartThingsFind)) result = Wire.NotSupported;
        else if (action == 1) (FmmLinked, FmmIv, FmmSecretKey, FmmToken, FmmRegion) = (false, "", "", "", "");
        else if (action != 0) result = Wire.InvalidParameter;
        Send(Wire.SmartThingsFind, new PayloadWriter().U8(result).Bool(FmmLinked).Str(FmmIv).Str(FmmSecretKey)
            .Str(FmmToken).Str(FmmRegion).ToArray());
    }
}
