/*
 * Turns a source stream into a readable in-memory stream. The source starts with a header: two
 * flags, then an XOR-masked block that carries an AES IV and key. The rest of the source is
 * AES-decrypted, inflated, or simply copied, depending on the flags.
 */
using System.IO;
using System.Security.Cryptography;

namespace Brimeto.Vce.Core
{
	internal class DecryptionStream
	{
		public DecryptionStream()
		{
		}

		/// <summary>
		/// Reads from the source's current position. When both flags are set, the body is decrypted
		/// first and then inflated.
		/// </summary>
		public static MemoryStream DecryptObfCrypt(Stream source)
		{
			var reader = new BinaryReader(source);
			var aes = Aes.Create();

			var xorObf = reader.ReadBoolean();
			var compression = reader.ReadBoolean();

			// Xor deobfuscate
			var length = reader.ReadUInt16();
			var bytes = new byte[length];
			reader.Read(bytes, 0, length);
			var xorKey = new byte[4];
			reader.Read(xorKey, 0, 4);
			for (var i = 0; i < length; i++)
			{
				// The key index cycles through 0 to 3; for example, byte 5 is XORed with
				// xorKey[1].
				bytes[i] ^= xorKey[i % 4];
			}

			var srcDecrypt = new BinaryReader(new MemoryStream(bytes, false));
			// The leading string and flag in the unmasked block are read only to move past them to
			// the IV length.
			_ = srcDecrypt.ReadString();
			_ = srcDecrypt.ReadBoolean();

			// Read the AES IV
			var ivLength = srcDecrypt.ReadByte();
			var ivBytes = new byte[ivLength];
			srcDecrypt.Read(ivBytes, 0, ivLength);
			// Aes throws if the IV or key length it is given is not one it supports.
			aes.IV = ivBytes;

			// Read the AES key
			var keyLength = srcDecrypt.ReadByte();
			var keyBytes = new byte[keyLength];
			srcDecrypt.Read(keyBytes, 0, keyLength);
			aes.Key = keyBytes;

			// Know all params to decrypt the file.

			MemoryStream decompressedStream = new MemoryStream();

			if (xorObf)
			{
				// The rest of the file is encrypted with AES
				using (var csDecrypt = new CryptoStream(source, aes.CreateDecryptor(), CryptoStreamMode.Read))
				{
					CopyStream(csDecrypt, decompressedStream);
				}

				if (compression)
				{
					decompressedStream.Position = 0;
					var inflatedStream = new MemoryStream();
					UnCompress.DecompressToStream(decompressedStream, inflatedStream);
					decompressedStream = inflatedStream;
				}
			}
			else if (compression)
			{
				UnCompress.DecompressToStream(source, decompressedStream);
			}
			else
			{
				CopyStream(source, decompressedStream);
			}

			// The stream is rewound so callers read from its start.
			decompressedStream.Position = 0;
			return decompressedStream;
		}

		/// <summary>
		/// Copies in 4096-byte chunks until Read returns zero, leaving the output positioned after
		/// the copied data.
		/// </summary>
		private static void CopyStream(Stream input, Stream output)
		{
			var buffer = new byte[4096];

			while (true)
			{
				var amountRead = input.Read(buffer, 0, buffer.Length);
				if (amountRead <= 0)
				{
					break;
				}
				output.Write(buffer, 0, amountRead);
			}
		}
	}
}
