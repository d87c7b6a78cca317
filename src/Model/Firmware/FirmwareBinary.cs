using System.Buffers.Binary;
using System.Text;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Firmware;

/// <summary>
/// A firmware file, checked for one model. Layout (little-endian): 0 "GBFW"; 4 u32 file size; 8 u8
/// Models value; 9 str build name (u8 N > 0, N UTF-8 bytes); then u16 segment count (> 0) and per
/// segment u32 id, u32 length, length bytes, ending exactly at the end of the file.
/// </summary>
public class FirmwareBinary
{
    /// <exception cref="FirmwareException">The file is malformed or made for another model.</exception>
    public FirmwareBinary(byte[] data, Models model)
    {
        Data = data;
        if (data.Length < 4 || !data.AsSpan(0, 4).SequenceEqual("GBFW"u8))
            throw Refuse(FirmwareResults.NoMagic);
        if (data.Length < 10 || BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(4)) != data.Length)
            throw Refuse(FirmwareResults.SizeNull);

        long position = 10 + data[9];
        var count = position + 2 <= data.Length ? BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan((int)position)) : 0;
        position += 2;
        for (var i = 0; i < count && position + 8 <= data.Length; i++)
        {
            Segments.Add((BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan((int)position)), position + 8));
            position += 8 + BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan((int)position + 4));
        }
        if (data[9] == 0 || count == 0 || Segments.Count != count || position != data.Length)
            throw Refuse(FirmwareResults.NoSegments);

        BuildName = Encoding.UTF8.GetString(data, 10, data[9]);
        Model = (Models)data[8];
        if (Model != model)
            throw new FirmwareException(Loc.Resolve("fw_select_verify_model_mismatch_fail"));
    }

    public byte[] Data { get; }
    public string BuildName { get; }
    public Models Model { get; }
    /// <summary>Each segment's id and the offset of its first byte in Data.</summary>
    public List<(uint Id, long Offset)> Segments { get; } = [];

    /// <summary>The id of the segment holding the byte at offset (the first one for the header).</summary>
    public uint SegmentAt(long offset) => Segments.LastOrDefault(s => s.Offset <= offset, Segments[0]).Id;

    private static FirmwareException Refuse(FirmwareResults reason) => new(reason.GetLocalizedDescription());
}
