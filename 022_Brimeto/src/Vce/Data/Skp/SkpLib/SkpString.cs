/*
 * Wraps a native string handle and caches its managed value and UTF-8 bytes. Constructors either
 * adopt an existing handle, create an empty native string, or create one from text or bytes, and a
 * creation failure leaves the handle zero. Reading Value re-queries length and bytes from the
 * native side each time, and setting it pushes null-terminated UTF-8, updating the cache only on
 * success.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
	class SkpString : SKPObject
	{
		private string m_value = string.Empty;
		public SkpString(System.IntPtr Handle)
		{
			m_Handle = Handle;
		}
		byte[] m_utf8Bytes;
		public SkpString(string value)
		{
			System.Diagnostics.Debug.Assert(value != null);
			m_value = value;
			// The appended NUL terminates the UTF-8 buffer, so for "ab" the array is 3 bytes.
			m_utf8Bytes = Encoding.UTF8.GetBytes(value + "\0");
			if(SkpStringAPI.CreateUTF8(out m_Handle, m_utf8Bytes) != SkpLib.ResultCodes.SKP_SUCCESS)
			{
				m_Handle = System.IntPtr.Zero;

			}
		}

		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="Brimeto.Vce.Data.Skp.SkpLib.SkpStringAPI.GetLength(System.IntPtr,System.UInt32@)")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Brimeto.Vce.Data.Skp.SkpLib.SkpStringAPI.GetLength(System.IntPtr,System.UInt32@)")]
		public SkpString(byte[] value)
		{
			System.Diagnostics.Debug.Assert(value != null);
			// The bytes go to the native call as given, and if they end in NUL the decoded m_value
			// keeps that character.
			m_utf8Bytes = value;
			m_value = Encoding.UTF8.GetString(m_utf8Bytes);
			if (SkpStringAPI.CreateUTF8(out m_Handle, m_utf8Bytes) != SkpLib.ResultCodes.SKP_SUCCESS)
			{
				m_Handle = System.IntPtr.Zero;
			}
		}

		public SkpString()
		{
			if (SkpStringAPI.Create(out m_Handle) != SkpLib.ResultCodes.SKP_SUCCESS)
			{
				m_Handle = System.IntPtr.Zero;
			}
		}
		uint m_length;
		uint m_retrievedLength;
		public string Value
		{
			get
			{
				if (this.Update())
				{
					return m_value;
				}
				return string.Empty;
			}
			set
			{
				if (this.UpdateString(Encoding.UTF8.GetBytes(value + "\0")))
				{
					m_value = value;
					m_utf8Bytes = Encoding.UTF8.GetBytes(value);
				}
			}
		}
		private bool UpdateLength()
		{
			if (SkpStringAPI.GetLength(m_Handle, out m_length) == SkpLib.ResultCodes.SKP_SUCCESS)
			{
				return true;
			}
			return false;
		}
		[SuppressMessage("Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "User decision") ]
		private bool Update()
		{
			if (this.UpdateLength())
			{
				// One extra byte holds the terminator, and only the first m_length bytes are
				// decoded, so length 4 gives a 5-byte buffer and 4 bytes of text.
				byte[] data = new byte[m_length + 1];
				if (SkpStringAPI.Get(m_Handle, m_length + 1, data, out m_retrievedLength) == SkpLib.ResultCodes.SKP_SUCCESS)
				{
					m_utf8Bytes = data;
					m_value = Encoding.UTF8.GetString(data, 0, (int)m_length);
					return true;
				}
			}
			return false;
		}
		private bool UpdateString(byte[] value)
		{
			if (SkpStringAPI.Set(m_Handle, value) == SkpLib.ResultCodes.SKP_SUCCESS)
			{
				return true;
			}
			return false;
		}

		[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
		public override void Dispose()
		{
			m_Handle = System.IntPtr.Zero;
		}
	}
}
