/*
 * Decompresses all of source into destination by pulling 4096-byte chunks from a BlockDecoder
 * until it returns zero.
 */
using System.IO;

internal sealed partial class Inflater
{
	public static void Decompress(Stream source, Stream destination)
	{
		byte[] array = new byte[4096];
		BlockDecoder decoder = new BlockDecoder(source);
		int read;
		while ((read = decoder.Read(array, 0, array.Length)) > 0)
		{
			destination.Write(array, 0, read);
		}
	}
}
