// Stand-in for the firmware list server (the manufacturer's update service, out of reach here).
// The sample firmware files of its folder, for the simulated earbuds.
using System.Buffers.Binary;
using System.Text;

namespace FirmwareServer;

public static class Samples
{
    /// <summary>
    /// Builds older and newer than the simulated earbuds' versions: Galaxy Buds2 Pro (Models value 6)
    /// R510XXU0AWF3, Galaxy Buds+ (2) R175XXU0AUB1.
    /// </summary>
    public static void Write(string folder)
    {
        Directory.CreateDirectory(folder);
        foreach (var (model, build) in new (byte, string)[]
                 {
                     (6, "R510XXU0AVK1"), (6, "R510XXU0AXB2"), (6, "R510XXU0AXD1"), (2, "R175XXU0ATL2"), (2, "R175XXU0AVC1")
                 })
            File.WriteAllBytes(Path.Combine(folder, build + ".bin"), Image(model, build));
    }

    /// <summary>
    /// A firmware file: 0 "GBFW"; 4 u32 file size; 8 u8 Models value; 9 u8 N and N UTF-8 bytes of the
    /// build name; u16 segment count; per segment u32 id, u32 length, length bytes (little-endian).
    /// Three segments of filler bytes.
    /// </summary>
    private static byte[] Image(byte model, string build)
    {
        var name = Encoding.UTF8.GetBytes(build);
        var random = new Random(build.Sum(c => c));
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        writer.Write("GBFW"u8);
        writer.Write(0u);
        writer.Write(model);
        writer.Write((byte)name.Length);
        writer.Write(name);
        writer.Write((ushort)3);
        for (var id = 1u; id <= 3; id++)
        {
            var bytes = new byte[random.Next(60, 120)];
            random.NextBytes(bytes);
            writer.Write(id);
            writer.Write((uint)bytes.Length);
            writer.Write(bytes);
        }
        var image = stream.ToArray();
        BinaryPrimitives.WriteUInt32LittleEndian(image.AsSpan(4), (uint)image.Length);
        return image;
    }
}
