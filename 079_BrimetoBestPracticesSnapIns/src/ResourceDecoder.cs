/*
 * Unpacks a stream into a MemoryStream rewound to zero. Decode reads two flags and an XOR-masked
 * header holding an AES IV and key, then decrypts, runs h.af, or copies the payload through the
 * chunked CopyStream.
 */
using System.IO;
using System.Security.Cryptography;

internal class ResourceDecoder
{
	public static MemoryStream Decode(Stream input)
	{
		MemoryStream output = null;
		MemoryStream decompressed = null;
		BinaryReader reader = new BinaryReader(input);
		Aes aes = Aes.Create();
		// Layout: two flags, 16-bit header length, header, four-byte mask, then payload.
		bool encrypted = reader.ReadBoolean();
		bool compressed = reader.ReadBoolean();
		int headerLength = reader.ReadUInt16();
		byte[] header = new byte[headerLength];
		reader.Read(header, 0, headerLength);
		byte[] mask = new byte[4];
		reader.Read(mask, 0, 4);
		for (int index = 0; index < headerLength; index++)
		{
			// The mask repeats every four bytes, so header byte 5 uses mask[1].
			header[index] = (byte)(header[index] ^ mask[index % 4]);
		}
		BinaryReader headerReader = new BinaryReader(new MemoryStream(header, writable: false));
		headerReader.ReadString();
		headerReader.ReadBoolean();
		int ivLength = headerReader.ReadByte();
		byte[] iv = new byte[ivLength];
		headerReader.Read(iv, 0, ivLength);
		// IV and key are set even for unencrypted input, so invalid lengths throw here.
		aes.IV = iv;
		int keyLength = headerReader.ReadByte();
		byte[] key = new byte[keyLength];
		headerReader.Read(key, 0, keyLength);
		aes.Key = key;
		output = new MemoryStream();
		if (encrypted)
		{
			CryptoStream cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
			try
			{
				CopyStream(cryptoStream, output);
			}
			finally
			{
				cryptoStream?.Dispose();
			}
			if (compressed)
			{
				// Rewind so h.af reads the decrypted bytes from the start.
				output.Position = 0L;
				decompressed = new MemoryStream();
				h.af(output, decompressed);
				output = decompressed;
			}
		}
		else if (compressed)
		{
			h.af(input, output);
		}
		else
		{
			CopyStream(input, output);
		}
		output.Position = 0L;
		return output;
	}

	/// <summary>
	/// Copies in 4096-byte chunks until Read returns zero.
	/// </summary>
	private static void CopyStream(Stream source, Stream destination)
	{
		byte[] buffer = new byte[4096];
		while (true)
		{
			int count = source.Read(buffer, 0, buffer.Length);
			if (count <= 0)
			{
				break;
			}
			destination.Write(buffer, 0, count);
		}
	}
}
