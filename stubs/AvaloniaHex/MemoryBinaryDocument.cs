// Stand-in for AvaloniaHex (not served by any registry here): a document over bytes held in memory.
namespace AvaloniaHex.Document;

public class MemoryBinaryDocument(byte[] data) : IBinaryDocument
{
    public ulong Length => (ulong)data.Length;

    public void ReadBytes(ulong offset, Span<byte> buffer) =>
        data.AsSpan((int)offset, buffer.Length).CopyTo(buffer);
}
