using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// Used to serialise and nest blob sequences of fields.
	/// </summary>
	/// 
	/// <remarks>
	/// NULL blobs always have a null data, and NON-NULL possibly empty
	/// data. NULL strings are basically NULL character data, while
	/// an empty string is an empty stream.
	/// </remarks>
	public class BlobWriter
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mark"><see cref="System.String"/> that defines the type of the binary large object.</param>
		/// <param name="writeToMe"><see cref="System.IO.Stream"/> the object where data is written.</param>
		/// <exception cref="InvalidInputParameterException">writeToMe cannot be null.</exception>
		/// <exception cref="InvalidInputParameterException">Invalid mark.</exception>
		public BlobWriter(String mark, Stream writeToMe)
		{
			if (writeToMe == null)
				throw new InvalidInputParameterException("writeToMe cannot be null.");
			// Marks must be exactly two characters, since they are written as two 16-bit chars.
			if (2 != mark.Length)
				throw new InvalidInputParameterException("Invalid mark.");

			// Assign the stream to member data.
			_data = writeToMe;
			// The length prefix is written as zero here and patched by Finish.
			_startLength = _data.Length;
			_startPosition = _data.Position;

			// Write a 0 to the beginning of the stream.
			UInt32 n = 0;
			_data.Write(BitConverter.GetBytes(n), 0, 4);

			var firstChar = mark[0];
			var secondChar = mark[1];
			_data.Write(BitConverter.GetBytes(firstChar), 0, 2);
			_data.Write(BitConverter.GetBytes(secondChar), 0, 2);
		}

		/// <summary>
		/// Writes the blob length at the start position and detaches this object from the stream.
		/// </summary>
		/// 
		/// <exception cref="UninitializedObjectException"></exception>
		public void Finish()
		{
			if (null == _data)
				throw new UninitializedObjectException("BlobWriter");

			var currentPos = _data.Position;
			// The length counts everything after the 4-byte prefix, including the mark, and
			// assumes the blob was appended at the stream end.
			Int64 newLength = _data.Length - _startLength - 4;
			_data.Seek(_startPosition, SeekOrigin.Begin);

			// Only the low 4 bytes of the Int64 are written; on little-endian machines that is the
			// UInt32 length.
			_data.Write(BitConverter.GetBytes(newLength), 0, 4);

			_data.Seek(currentPos, SeekOrigin.Begin);
			// Once detached, later writes throw, so Finish must be the last call.
			_data = null;
		}

		/// <summary>
		/// Reserve additional space in the <see cref="System.IO.Stream"/>.
		/// </summary>
		/// <param name="numChars"><see cref="System.UInt32"/> indicating the extra space size.</param>
		/// <returns><see cref="System.Boolean"/> representing the <see langword="true"/> if space was reserved successfully.</returns>
		public bool ReserveAdditional(UInt32 numChars)
		{
			var result = false;

			var stream = _data as MemoryStream;
			if (stream != null)
			{
				// This solution only works for MemoryStream.
				stream.Capacity += (Int32)numChars;
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Adds a 16-bit unsigned character to the blob.
		/// </summary>
		/// <param name="a"><see cref="System.Char"/> to add to the blob.</param>
		public void WriteChar(Char a)
		{
			_data.Write(BitConverter.GetBytes(a), 0, 2);
		}

		/// <summary>
		/// Adds a single byte, with value 1 or 0, to the blob.
		/// </summary>
		/// <param name="a"><see cref="System.Boolean"/> representing if the byte will be 1 or 0.</param>
		public void WriteBool(Boolean a)
		{
			// BitConverter gives one byte holding 1 or 0 for a bool.
			_data.Write(BitConverter.GetBytes(a), 0, 1);
		}

		/// <summary>
		/// Adds a byte count and then copies the bytes to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Byte"/>[] with data to add to the blob.</param>
		public void WriteBlob(Byte[] data)
		{
			// A null array throws here; an empty one writes length 0, which ReadBlob reads back as
			// null.
			var size = data.GetLength(0);
			WriteUInt32((UInt32)size);
			if (size > 0)
				_data.Write(data, 0, size);
		}

		/// <summary>
		/// Copies the bytes to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Byte"/>[] with data to add to the blob.</param>
		/// <param name="start"><see cref="System.Int32"/> index on where to start writing from.</param>
		/// <param name="size"><see cref="System.Int32"/> number of bytes to write.</param>
		public void WriteBytes(Byte[] data, Int32 start, Int32 size)
		{
			_data.Write(data, start, size);
		}

		/// <summary>
		/// Adds a 16-bit integer to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Int16"/> to add to the blob.</param>
		public void WriteInt16(Int16 data)
		{
			_data.Write(BitConverter.GetBytes(data), 0, 2);
		}

		/// <summary>
		/// Adds a 32-bit integer to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Int32"/> to add to the blob.</param>
		public void WriteInt32(Int32 data)
		{
			_data.Write(BitConverter.GetBytes(data), 0, 4);
		}

		/// <summary>
		/// Adds a 64-bit integer to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Int64"/> to add to the blob.</param>
		public void WriteInt64(Int64 data)
		{
			_data.Write(BitConverter.GetBytes(data), 0, 8);
		}

		/// <summary>
		/// Adds a 32-bit unsigned integer to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.UInt32"/> to add to the blob.</param>
		public void WriteUInt32(UInt32 data)
		{
			_data.Write(BitConverter.GetBytes(data), 0, 4);
		}

		/// <summary>
		/// Adds a 16-bit unsigned integer to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.UInt16"/> to add to the blob.</param>
		public void WriteUInt16(UInt16 data)
		{
			_data.Write(BitConverter.GetBytes(data), 0, 2);
		}

		/// <summary>
		/// Adds a 64-bit floating-point value to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Double"/> to add to the blob.</param>
		public void WriteDouble(Double data)
		{
			_data.Write(BitConverter.GetBytes(data), 0, 8);
		}

		/// <summary>
		/// Adds a 32-bit floating-point value to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Single"/> to add to the blob.</param>
		public void WriteSingle(Single data)
		{
			_data.Write(BitConverter.GetBytes(data), 0, 4);
		}

		/// <summary>
		/// Adds a 128-bit fixed-point number to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Decimal"/> to add to the blob.</param>
		public void WriteDecimal(Decimal data)
		{
			var str = data.ToString(System.Globalization.CultureInfo.InvariantCulture);
			WriteString(str);
		}

		/// <summary>
		/// Adds the 16 bytes of a <see cref="System.Guid"/> to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.Guid"/> to add to the blob.</param>
		public void WriteGuid(Guid data)
		{
			var guid = data.ToByteArray();
			if (guid.GetLength(0) != 16)
				throw new Exception("Guid not 16 bytes");
			_data.Write(guid, 0, 16);
		}

		/// <summary>
		/// Adds a <see cref="System.UInt32"/> length byte stream to the blob.
		/// </summary>
		/// <param name="data"><see cref="System.String"/> to add to the blob.</param>
		public void WriteString(String data)
		{
			if (null == data)
			{
				// UInt32.MaxValue flags null, so a string of that length cannot be stored.
				UInt32 n = UInt32.MaxValue;
				_data.Write(BitConverter.GetBytes(n), 0, 4);
			}
			else
			{
				var theSize = (UInt32)data.Length;
				_data.Write(BitConverter.GetBytes(theSize), 0, 4);

				foreach (var c in data)
				{
					_data.Write(BitConverter.GetBytes(c), 0, 2);
				}
			}
		}

		/// <summary>
		/// Converts the <see cref="System.Nullable&lt;System.DateTime&gt;"/> to a 64-integer and then writes it to the blob.
		/// </summary>
		/// <param name="data">A <see cref="System.Nullable&lt;System.DateTime&gt;"/> to convert and write to the blob.</param>
		public void WriteDateTime(Nullable<DateTime> data)
		{
			Int64 value = 0;
			if (data.HasValue)
				value = data.Value.Ticks;
			WriteInt64(value);
		}

		/// <summary>
		/// Writes a typed-value.
		/// </summary>
		/// <remarks>This can support nested objects.</remarks>
		/// <exception cref="Exception">Cannot store {0} in a BLOB.</exception>
		/// <exception cref="Exception">Cannot store this type as a BLOB value.</exception>
		public void WriteValue(Object data)
		{
			if (null == data)
			{
				WriteUInt16(0);
			}
			else
			{
				// The TypeCode number is the tag ReadValue switches on; changing the enum mapping
				// breaks stored data.
				var type = Type.GetTypeCode(data.GetType());
				var shortType = (UInt16)type;
				WriteUInt16(shortType);
				switch (type)
				{
					case TypeCode.Decimal:
						var rdata = (Decimal)data;
						WriteDecimal(rdata);
						break;
					case TypeCode.UInt32:
						var udata = (UInt32)data;
						WriteUInt32(udata);
						break;
					case TypeCode.Int16:
						var rdata2 = (Int16)data;
						WriteInt16(rdata2);
						break;
					case TypeCode.Int32:
						var rdata3 = (Int32)data;
						WriteInt32(rdata3);
						break;
					case TypeCode.Int64:
						var rdata4 = (Int64)data;
						WriteInt64(rdata4);
						break;
					case TypeCode.Single:
						var rdata6 = (Single)data;
						WriteSingle(rdata6);
						break;
					case TypeCode.Double:
						var rdata7 = (Double)data;
						WriteDouble(rdata7);
						break;
					case TypeCode.String:
						var rdata8 = (String)data;
						WriteString(rdata8);
						break;
					case TypeCode.Boolean:
						var rdata9 = (Boolean)data;
						WriteBool(rdata9);
						break;
					case TypeCode.DateTime:
						var rdata10 = (DateTime)data;
						WriteDateTime(rdata10);
						break;
					case TypeCode.DBNull:
						// DBNull writes only its tag, with no payload.
						break;
					case TypeCode.Object:
						if (data is Guid)
						{
							// These sub-tags must match the structId checks in
							// BlobReader.ReadValue.
							WriteUInt16(99);
							var guid = (Guid)data;
							var guidData = guid.ToByteArray();
							WriteBytes(guidData, 0, 16);
						}
						else if (data is Byte[])
						{
							WriteUInt16(100);
							WriteBlob((Byte[])data);
						}
						else if (data is IList)
						{
							WriteUInt16(101);
							// Lists are written flat; each element goes through WriteValue, so
							// nesting works.
							var count = ((IList)data).Count;
							WriteUInt32((UInt32)count);
							foreach (var o in ((IList)data))
							{
								WriteValue(o);
							}
						}
						else
							throw new Exception(String.Format("Cannot store {0} in a BLOB.", data.GetType().ToString()));
						break;
					default:
						throw new Exception("Cannot store this type as a BLOB value.");
				}
			}
		}

		#region Members
		private Stream _data;
		private Int64 _startPosition;
		private Int64 _startLength;
		#endregion
	}
}
