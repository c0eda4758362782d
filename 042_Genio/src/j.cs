using System.IO;

/// <summary>
/// Hands an embedded table stream on as a memory stream, for this part and the parts that share it (056, 062).
/// The tables are hidden data: they are not decoded here.
/// </summary>
internal static class j
{
    public static MemoryStream ch(Stream stream)
    {
        MemoryStream memoryStream = new MemoryStream();
        stream.CopyTo(memoryStream);
        memoryStream.Position = 0;
        return memoryStream;
    }

    public static MemoryStream cf(Stream stream)
    {
        return ch(stream);
    }

    public static MemoryStream cg(Stream stream)
    {
        return ch(stream);
    }
}
