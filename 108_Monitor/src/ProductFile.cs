using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Monitor
{
	/// <summary>
	/// Reads key=value settings from an encoded product file. Every property stays empty when the
	/// key, the file or the decoded content is missing.
	/// </summary>
	public class ProductFile
	{
		/// <summary>
		/// The 32- or 64-bit native library is picked at run time from IntPtr.Size. Both exports
		/// take the same arguments.
		/// </summary>
		[DllImport("pll32.dll", EntryPoint = "decb", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern int decb32(IntPtr pSrc, IntPtr pDst, uint length, ulong bytesRead);

		[DllImport("pll64.dll", EntryPoint = "decb", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern int decb64(IntPtr pSrc, IntPtr pDst, uint length, ulong bytesRead);

		public string DeveloperKey { get; private set; } = string.Empty;

		public string ApplicationId { get; private set; } = string.Empty;

		public string ServerUrl { get; private set; } = string.Empty;

		public string ApplicationName { get; private set; } = string.Empty;

		private string _productKey = string.Empty;

		/// <summary>
		/// 暗号化されたプロダクトファイルを読み込む。
		/// </summary>
		/// <param name="encodedFilePath">暗号化しているプロダクトファイルパス</param>
		/// <param name="productKey">暗号化キー</param>
		public ProductFile(string encodedFilePath, string productKey)
		{
			// An empty key or a missing file leaves every property empty instead of throwing.
			if (string.IsNullOrEmpty(productKey))
			{
				return;
			}

			if (!File.Exists(encodedFilePath))
			{
				return;
			}

			using (FileStream fs = new FileStream(encodedFilePath, FileMode.Open, FileAccess.Read))
			{
				string content = this.GetContent(fs);

				this.Parse(content);
			}
		}

		private void Parse(string content)
		{
			if (string.IsNullOrEmpty(content))
			{
				return;
			}

			// Pairs are split on ';' and then on '='. Only the first two parts are used, so
			// "server=a=b" gives "a". Keys match case-insensitively, unknown keys and parts
			// without '=' are ignored, and a repeated key keeps its last value.
			string[] values = content.Split(new char[] { ';' });

			foreach (string val in values)
			{
				string[] sp = val.Split(new char[] { '=' });

				if (sp.Length > 1)
				{
					string keyName = sp[0];
					string keyVal = sp[1];

					if (keyName.Equals("devKey", StringComparison.OrdinalIgnoreCase))
					{
						this.DeveloperKey = keyVal;
					}
					else if (keyName.Equals("appId", StringComparison.OrdinalIgnoreCase))
					{
						this.ApplicationId = keyVal;
					}
					else if (keyName.Equals("server", StringComparison.OrdinalIgnoreCase))
					{
						this.ServerUrl = keyVal;
					}
					else if (keyName.Equals("productKey", StringComparison.OrdinalIgnoreCase))
					{
						this._productKey = keyVal;
					}
					// 表示名称
					else if (keyName.Equals("displayName", StringComparison.OrdinalIgnoreCase))
					{
						this.ApplicationName = keyVal;
					}
				}
			}
		}

		private List<byte> GetBytes(string content)
		{
			List<byte> ret = new List<byte>();

			if (! string.IsNullOrEmpty(content))
			{
				// Each byte is two hex digits, so "0A1F" gives 0x0A and 0x1F. An odd length or a
				// non-hex pair throws, and GetContent turns that into empty content.
				if (content.Length % 2 != 0)
				{
					throw new Exception("illegal file content");
				}

				string hex = string.Empty;

				foreach (char chr in content)
				{
					if (string.IsNullOrEmpty(hex))
					{
						hex = $"{chr}";
					}
					else
					{
						hex = $"{hex}{chr}";

						byte val;

						if (byte.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out val))
						{
							ret.Add(val);

							hex = string.Empty;
						}
						else
						{
							throw new Exception("illegal file content format: " + hex);
						}
					}
				}
			}

			return ret;
		}

		private string GetContent(Stream stream)
		{
			int readBufferOffset = 1024;
			IntPtr pSrc = IntPtr.Zero;
			IntPtr pDst = IntPtr.Zero;
			List<byte> ret = null;

			try
			{
				using(StreamReader reader = new StreamReader(stream, new UTF8Encoding(false)))
				{
					string content = reader.ReadToEnd();

					ret = this.GetBytes(content);
				}

				// Each native buffer holds one 1024-byte block. 2500 bytes are processed as 1024,
				// 1024 and 452, with readOffset giving each block's position.
				pSrc = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(byte)) * readBufferOffset);
				pDst = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(byte)) * readBufferOffset);

				byte[] readBuf = new byte[readBufferOffset];
				byte[] retBuf = new byte[readBufferOffset];

				// 初期化
				int fileLength = ret.Count;
				int readOffset = 0;

				while (fileLength > 0)
				{
					int readLength = (fileLength > readBufferOffset) ? readBufferOffset : fileLength;

					// 読み込むものがなければ終了
					if (readLength == 0)
					{
						break;
					}

					for (int i = 0; i < readLength; i++)
					{
						readBuf[i] = ret[readOffset + i];
					}

					Marshal.Copy(retBuf, 0, pDst, readLength);
					Marshal.Copy(readBuf, 0, pSrc, readLength);

					if (IntPtr.Size == 4)
					{
						decb32(pSrc, pDst, (uint)readLength, (ulong)readOffset);
					}
					else
					{
						decb64(pSrc, pDst, (uint)readLength, (ulong)readOffset);
					}

					// The result is read back from pDst and written over the same positions in the
					// list.
					Marshal.Copy(pDst, retBuf, 0, readLength);

					for (int i = 0; i < readLength; i++)
					{
						ret[readOffset + i] = retBuf[i];
					}

					Marshal.Copy(pSrc, retBuf, 0, readLength);

					readOffset += readLength;
					fileLength -= readLength;
				}
			}
			catch (Exception e)
			{
				// Any failure clears the list, so the caller gets an empty string and Parse sets
				// nothing.
				string msg = e.Message;

				if (ret != null)
				{
					ret.Clear();
				}
			}
			finally
			{
				if (pSrc != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(pSrc);
				}

				if (pDst != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(pDst);
				}
			}

			if (ret?.Count > 0)
			{
				// NUL characters are stripped from the decoded text before parsing.
				return new UTF8Encoding(false).GetString(ret.ToArray()).Replace("\0", "");
			}

			return string.Empty;
		}
	}
}
