// Stand-in for AvaloniaHex (not served by any registry here): the document interface the program reads.
namespace AvaloniaHex.Document;

public interface IBinaryDocument
{
    ulong Length { get; }
    void ReadBytes(ulong offset, Span<byte> buffer);
}
