// Stand-in for the earbuds and the operating system's Bluetooth stack (this machine has neither).
// The earbuds' side of a firmware update: they ask for the image part by part, check it and restart.
using System.Text;

namespace BudsSimulator;

public sealed partial class SimulatedEarbuds
{
    private sealed class Transfer(uint size, uint crc, ushort segments)
    {
        public readonly byte[] Image = new byte[size];
        public readonly uint Crc = crc;
        public readonly ushort Segments = segments;
        public int Received, Requested, Requests, Percent = -1;
    }

    private Transfer? _firmware;

    /// <summary>True while a firmware image is being received.</summary>
    public bool FirmwareUpdating => _firmware != null;

    private void FirmwareSession(uint size, uint crc, ushort segments)
    {
        if (_firmware != null) FirmwareResult(Wire.FwPending);
        else if (BatteryLeft < 15 || BatteryRight < 15) FirmwareResult(Wire.FwLowBattery);
        else if (size is 0 or > 16 << 20) FirmwareResult(Wire.FwSession);
        else
        {
            _firmware = new Transfer(size, crc, segments);
            Progress(_firmware);
            RequestChunk(_firmware);
        }
    }

    private void RequestChunk(Transfer t)
    {
        t.Requested = Math.Min(1024, t.Image.Length - t.Received);
        Send(Wire.FirmwareData, new PayloadWriter().U32((uint)t.Received).U16(t.Requested).ToArray(), Wire.Request);
        var request = ++t.Requests;
        Later(FirmwareTimeout, () =>
        {
            if (_firmware == t && t.Requests == request) FirmwareResult(Wire.FwSessionTimeout); // no answer came
        });
    }

    private void Progress(Transfer t)
    {
        var percent = (int)(100L * t.Received / t.Image.Length);
        if (percent != t.Percent) Send(Wire.FirmwareProgress, [(byte)(t.Percent = percent)]);
    }

    /// <summary>Ends the session with a result.</summary>
    private void FirmwareResult(byte result)
    {
        _firmware = null;
        Send(Wire.FirmwareResult, [result]);
    }

    private void FirmwareData(PayloadReader r)
    {
        if (_firmware is not { } t) return;
        var offset = r.U32();
        var length = r.Remaining;
        if (offset != t.Received || length == 0 || length > t.Requested) { FirmwareResult(Wire.FwCopy); return; }
        r.Bytes(length).CopyTo(t.Image, t.Received);
        t.Received += length;
        Progress(t);
        if (t.Received < t.Image.Length) { RequestChunk(t); return; }

        var version = Wire.Crc32(t.Image) == t.Crc ? ParseImage(t.Image, Model, t.Segments) : null;
        if (version == null) { FirmwareResult(Wire.FwVerify); return; }
        FirmwareVersion = version;
        _metering["firmware_updates"]++;
        FirmwareResult(Wire.FwSuccess);
        _link?.Drop($"the earbuds restart to apply firmware {version}");
    }

    /// <summary>
    /// The build name of a valid image for this model, else null. Layout: 0 "GBFW"; 4 u32 file size; 8 u8 Models
    /// value; 9 str build name; then u16 segment count (> 0, as announced in the session) and per segment
    /// u32 id, u32 length, length bytes, ending exactly at the end of the file.
    /// </summary>
    internal static string? ParseImage(byte[] image, byte model, ushort segments)
    {
        try
        {
            var r = new PayloadReader(image);
            if (Encoding.ASCII.GetString(r.Bytes(4)) != "GBFW" || r.U32() != image.Length || r.U8() != model) return null;
            var build = r.Str();
            var count = r.U16();
            for (var i = 0; i < count; i++)
            {
                r.U32();
                r.Bytes((int)Math.Min(r.U32(), int.MaxValue));
            }
            return build.Length > 0 && count > 0 && count == segments && r.Remaining == 0 ? build : null;
        }
        catch (EndOfStreamException)
        {
            return null;
        }
    }
}
