/*
 * Copies a whole binary document into a stream, reading and writing it in consecutive chunks.
 */
using AvaloniaHex.Document;

namespace GalaxyBudsClient.Model;

public static class BinaryDocumentExtensions
{
    public static void WriteAllToStream(this IBinaryDocument document, Stream stream)
    {
        for (ulong position = 0; position < document.Length; position += 256ul)
        {
            // The last chunk may be shorter: a 600-byte document is written as 256, 256, then 88
            // bytes.
            var readLength = Math.Min(document.Length - position, 256ul);
            var buffer = new Span<byte>(new byte[readLength]);

            document.ReadBytes(position, buffer);
            stream.Write(buffer);
        }
    }
}
