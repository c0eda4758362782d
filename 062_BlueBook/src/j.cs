using System.IO;

/// <summary>
/// Hands the embedded table stream on as a memory stream. The tables are hidden data: they are not decoded here.
/// </summary>
internal static class j
{
	public static MemoryStream cf(Stream stream)
	{
		MemoryStream memoryStream = new MemoryStream();
		stream.CopyTo(memoryStream);
		memoryStream.Position = 0;
		return memoryStream;
	}
}
