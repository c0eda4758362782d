using System.IO;

/// <summary>
/// Reads a resource stream of the part into memory, as it stands; nothing is decoded here.
/// </summary>
internal static class ResourceStreams
{
    internal static MemoryStream ReadToMemory(Stream stream)
    {
        MemoryStream memoryStream = new MemoryStream();
        stream.CopyTo(memoryStream);
        memoryStream.Position = 0;
        return memoryStream;
    }
}
