using System.IO;

namespace Crc32.Units
{
	/// <summary>
	/// The Crc32 unit: the CRC-32 (the IEEE polynomial, reflected, as in zip files) of a file.
	/// Its source is not in this part; it holds the routine the units here call.
	/// </summary>
	public sealed class Crc32
	{
		private static readonly uint[] Table = BuildTable();

		private static uint[] BuildTable()
		{
			uint[] table = new uint[256];
			for (uint n = 0; n < 256; n++)
			{
				uint c = n;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
				table[n] = c;
			}
			return table;
		}

		/// <summary>
		/// The CRC of the file's bytes from Offset to the end, continuing from InitialCrc (0 for
		/// a fresh CRC), as eight upper-case hex digits.
		/// </summary>
		public static string GetCrc32ForFile(string FileName, uint InitialCrc, long Offset)
		{
			uint crc = ~InitialCrc;
			using (FileStream stream = new FileStream(Borland.Vcl.Units.SysUtils.LocalPath(FileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				if (Offset > 0)
					stream.Seek(Offset, SeekOrigin.Begin);
				byte[] buffer = new byte[65536];
				int read;
				while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					for (int i = 0; i < read; i++)
						crc = Table[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
				}
			}
			return (~crc).ToString("X8");
		}
	}
}
