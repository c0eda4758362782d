using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace GARTEBEX.Imaging.Model.Utilities
{
	/// <summary>
	/// Common utilities and helper methods for managing encrypted values and strings.
	/// </summary>
	public static class DataHelper
	{

		/// <summary>
		/// Key-derivation iteration count and salt size. Changing either makes existing ciphertext
		/// impossible to decrypt.
		/// </summary>
		private const int Iterations = 1123;
		private const int SaltLength = 57;
		private const int SaltIterations = 13;

		public static byte[] Compress(byte[] bytes)
		{
			// Null or empty input gives null, not an empty array, and any failure also gives null.
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}

			try
			{
				using (var memoryStream = new MemoryStream(bytes))
				{
					using (var resultStream = new MemoryStream())
					{
						// The gzip stream must be disposed before ToArray, because disposing
						// writes the final block and footer.
						using (var gzipStream = new GZipStream(resultStream, CompressionMode.Compress))
						{
							memoryStream.CopyTo(gzipStream);
						}
						return resultStream.ToArray();
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static byte[] Compress(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return null;
			}

			return Compress(Encoding.UTF8.GetBytes(str));
		}

		/// <summary>
		/// Unlike Compress, corrupt input throws here rather than returning null.
		/// </summary>
		public static byte[] Decompress(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}

			using (var memoryStream = new MemoryStream(bytes))
			{
				using (var resultStream = new MemoryStream())
				{
					using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
					{
						gzipStream.CopyTo(resultStream);
					}

					return resultStream.ToArray();
				}
			}
		}

		/// <summary>
		/// Encrypt sensitive data, using a cached key value
		/// </summary>
		/// <param name="str">Data to encrypt.</param>
		/// <param name="key">a 256 byte key for encryption</param>
		/// <returns>Encrypted data.</returns>
		public static byte[] EncryptString(string str, byte[] key)
		{
			// Output layout: 57 salt bytes, then the ciphertext. DecryptString depends on exactly
			// this layout.
			if (string.IsNullOrEmpty(str) || key == null || key.Length == 0)
			{
				return null;
			}

			try
			{
				// generate a random set of bytes
				byte[] salt = GenerateRandomSalt();

				RijndaelManaged agent = CreateAES(key, salt);

				byte[] encrypted = null;

				using (var msEncrypt = new MemoryStream())
				{
					// The salt is written unencrypted ahead of the cipher stream so that
					// decryption can re-derive the same key and IV.
					msEncrypt.Write(salt, 0, salt.Length);
					using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, agent.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] rawstr = Encoding.UTF8.GetBytes(str);
						csEncrypt.Write(rawstr, 0, rawstr.Length);
						csEncrypt.Flush();
					}
					msEncrypt.Flush();
					// ToArray is read only after the CryptoStream has been disposed, because
					// disposal writes the final block.
					encrypted = msEncrypt.ToArray();
				}
				return encrypted;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Decrypt a piece of sensitive data using cached key values
		/// </summary>
		/// <param name="data">The cypher text</param>
		/// <returns>The human readable string</returns>
		public static string DecryptString(byte[] data, byte[] key)
		{
			// Failure is reported as an empty string, so it cannot be told apart from a decrypted
			// empty string.
			if (data == null || data.Length == 0 || key == null || key.Length == 0)
			{
				return string.Empty;
			}

			try
			{
				// get the salt
				byte[] salt = new byte[SaltLength];
				// Data shorter than SaltLength throws here and is caught below, giving an empty
				// string.
				Array.Copy(data, salt, SaltLength);

				RijndaelManaged agent = CreateAES(key, salt);

				int leftbyte;
				byte[] cypherBuffer = new byte[8192]; // fixed length buffer 

				string result = null;

				using (MemoryStream ms = new MemoryStream(data))
				{
					ms.Position = SaltLength; // skip to the beginning of the cipher

					using (CryptoStream cs = new CryptoStream(ms, agent.CreateDecryptor(), CryptoStreamMode.Read))
					{
						using (MemoryStream plaintext = new MemoryStream())
						{
							while ((leftbyte = cs.Read(cypherBuffer, 0, cypherBuffer.Length)) > 0)
							{
								plaintext.Write(cypherBuffer, 0, leftbyte);
							}

							plaintext.Flush();
							result = Encoding.UTF8.GetString(plaintext.ToArray());
						}
					}
				}

				return result;
			}
			catch (Exception)
			{
				return "";
			}
		}

		private static RijndaelManaged CreateAES(byte[] key, byte[] salt)
		{
			// PBKDF2 with the default hash; the key is the first 32 bytes and the IV the next 16
			// from the same derivation, so both depend on the salt.
			Rfc2898DeriveBytes rawkey = new Rfc2898DeriveBytes(key, salt, Iterations);
			// set up a common agent between encrypt/decrypt
			// should be thread safe, and encrypt doesn't carry state

			// either create via default and set each value, or pass all these in 
			var agent = new RijndaelManaged() { KeySize = 256, BlockSize = 128, Padding = PaddingMode.PKCS7, Key = rawkey.GetBytes(32), IV = rawkey.GetBytes(16), Mode = CipherMode.CFB };
			return agent;
		}

		public static byte[] GenerateRandomSalt()
		{
			byte[] data = new byte[SaltLength];

			using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
			{
				// Each call overwrites the whole array, so only the last of the 13 fills is kept.
				for (int i = 0; i < SaltIterations; i++)
				{
					rng.GetBytes(data);
				}
			}

			return data;
		}
	}
}
