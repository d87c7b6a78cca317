// Stand-in for the earbuds and the operating system's Bluetooth stack (this machine has neither).
// What a wearer does to the earbuds: commands from the program's standard input or from a test.
namespace BudsSimulator;

public sealed partial class SimulatedEarbuds
{
    internal const string Help =
        "commands: tap left|right, wake, out left|right, in left|right, case left|right, drain [percent], status";

    /// <summary>Runs one wearer command on these earbuds and returns the line that confirms it.</summary>
    internal string Command(string verb, string? arg)
    {
        int? side = arg switch { "left" or "l" => 0, "right" or "r" => 1, _ => null };
        switch (verb)
        {
            case "tap" when side is { } s: return Tap(s);
            case "out" when side is { } s: return Place(s, Placement.Idle);
            case "in" when side is { } s: return Place(s, Placement.Wearing);
            case "case" when side is { } s: return Place(s, Placement.Case);
            case "wake":
                if (!Has(Feature.Bixby) || !BixbyWakeUp) return "wake: Bixby wake-up is off, nothing sent";
                _usage["WAKEUP"]++;
                Send(Wire.VoiceWakeUp, []);
                return "wake: voice wake-up sent";
            case "drain":
                var percent = 10;
                if (arg != null && (!int.TryParse(arg, out percent) || percent is < 0 or > 100)) break;
                BatteryLeft = Math.Max(0, BatteryLeft - percent);
                BatteryRight = Math.Max(0, BatteryRight - percent);
                SendStatus();
                return $"drain: battery now L {BatteryLeft}% R {BatteryRight}%";
            case "status":
                return Describe();
        }
        return Help;
    }

    private string Tap(int side)
    {
        var name = side == 0 ? "left" : "right";
        if ((side == 0 ? PlacementLeft : PlacementRight) is not (Placement.Wearing or Placement.Idle))
            return $"tap {name}: the earbud is in its case, nothing happens";
        if (TouchpadLocked) return $"tap {name}: touchpad locked, nothing happens";
        _taps[side]++;
        var option = side == 0 ? TouchLeft : TouchRight;
        var before = NoiseControlMode;
        switch (option)
        {
            case TouchOption.Custom:
                Send(Wire.TouchAction, [(byte)side]);
                return $"tap {name}: custom touch action sent";
            case TouchOption.AmbientSound:
                SetNoiseControl(before == NoiseControl.AmbientSound ? NoiseControl.Off : NoiseControl.AmbientSound);
                break;
            case TouchOption.SwitchNoiseControls:
                SetNoiseControl(before switch
                {
                    NoiseControl.NoiseReduction => NoiseControl.AmbientSound,
                    NoiseControl.AmbientSound => NoiseControl.Off,
                    _ => Has(Feature.Anc) ? NoiseControl.NoiseReduction : NoiseControl.AmbientSound,
                });
                break;
            default:
                return $"tap {name}: {option} handled by the phone, no change on the earbuds";
        }
        SendStatus();
        return $"tap {name}: noise control {before} -> {NoiseControlMode}";
    }

    private string Place(int side, Placement placement)
    {
        var now = DateTime.UtcNow;
        if (_wornSince[side] is { } since) _worn[side] += now - since;
        _wornSince[side] = placement == Placement.Wearing ? now : null;
        if (side == 0) PlacementLeft = placement; else PlacementRight = placement;
        SendStatus();
        var line = $"{(side == 0 ? "left" : "right")} earbud: {placement}";
        if (placement != Placement.Wearing || !Searching) return line;
        Searching = false; // an earbud back in an ear ends the search
        SendFindState();
        return line + ", search stopped";
    }

    private string Describe() =>
        $"{Name} [{Address}] {ModelName} {FirmwareVersion}: battery L {BatteryLeft}% R {BatteryRight}% case {BatteryCase}%, " +
        $"placement L {PlacementLeft} R {PlacementRight}, noise control {NoiseControlMode}, ambient {AmbientVolume}, " +
        $"EQ {(EqualizerOn ? $"preset {EqPreset}" : "off")}, touch L {TouchLeft} R {TouchRight}{(TouchpadLocked ? " (locked)" : "")}, " +
        $"Bixby wake-up {BixbyWakeUp}, searching {Searching}, taps L {_taps[0]} R {_taps[1]}";
}
