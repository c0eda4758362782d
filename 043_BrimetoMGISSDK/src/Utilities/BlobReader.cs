using System;
using System.IO;
using System.Text;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// Used to read and nested blob sequences of fields.
	/// </summary>
	/// 
	/// <remarks>
	/// NULL blobs always have a null data, and NON-NULL possibly empty
	/// data. NULL strings are basically NULL character data, while
	/// an empty string is an empty stream.
	/// </remarks>
	public class BlobReader
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dataToRead"><see cref="System.IO.Stream"/> of the data being read.</param>
		public BlobReader(System.IO.Stream dataToRead)
		{
			_data = dataToRead;
		}

		/// <summary>
		/// Read a count of bytes.
		/// </summary>
		/// <param name="size"><see cref="System.UInt32"/> number of bytes to read.</param>
		/// <returns><see cref="System.Byte"/>[] containing the requested bytes.</returns>
		public Byte[] ReadBytes(UInt32 size)
		{
			// Short reads are repeated; only the end of the stream leaves zeros in the tail.
			var data = new Byte[size];
			ReadFully(data, (Int32)size);
			return data;
		}

		/// <summary>
		/// Reads a count of bytes, and returns it as a <see cref="System.Byte"/> array.
		/// </summary>
		/// <remarks>Null blobs return null.</remarks>
		/// <returns><see cref="System.Byte"/>[] or null.</returns>
		public Byte[] ReadBlob()
		{
			var size = ReadUInt32();
			// A zero length reads as null, so an empty array written by BlobWriter comes back as
			// null.
			if (0 == size)
				return null;

			var data = new Byte[size];
			ReadFully(data, (Int32)size);
			return data;
		}

		/// <summary>
		/// Reads a single byte, and returns it as a <see cref="System.Boolean"/>.
		/// </summary>
		/// <returns><see cref="System.Boolean"/> </returns>
		public Boolean ReadBool()
		{
			var temp = new Byte[1];
			ReadFully(temp, 1);
			// Only the byte value 1 counts as true.
			return (1 == temp[0]);
		}

		/// <summary>
		/// Reads a 16-bit unsigned integer, and returns it as a <see cref="System.Char"/>.
		/// </summary>
		/// <returns><see cref="System.Char"/>.</returns>
		public Char ReadChar()
		{
			var temp = new Byte[2];
			ReadFully(temp, 2);
			// Byte order follows BitConverter, i.e. the machine's endianness, as on the write
			// side.
			return BitConverter.ToChar(temp, 0);
		}

		/// <summary>
		/// Reads a 16-bit mark and returns a <see cref="System.String"/> of 2 characters.
		/// </summary>
		/// <returns><see cref="System.String"/>.</returns>
		public String ReadMark()
		{
			var firstChar = ReadChar();
			var secondChar = ReadChar();
			return (firstChar.ToString() + secondChar.ToString());
		}

		/// <summary>
		/// Reads 16 bytes and returns them as a <see cref="System.Guid"/>.
		/// </summary>
		/// <returns><see cref="System.Guid"/>.</returns>
		public System.Guid ReadGuid()
		{
			var data = new Byte[16];
			ReadFully(data, 16);
			return new Guid(data);
		}

		/// <summary>
		/// Converts the next 2 bytes of the stream to a <see cref="System.UInt16"/> and returns it.
		/// </summary>
		/// <returns><see cref="System.UInt16"/>.</returns>
		public UInt16 ReadUInt16()
		{
			var data = new Byte[2];
			ReadFully(data, 2);
			return BitConverter.ToUInt16(data, 0);
		}

		/// <summary>
		/// Converts the next 4 bytes of the stream to a <see cref="System.UInt32"/> and returns it.
		/// </summary>
		/// <returns><see cref="System.UInt32"/>.</returns>
		public UInt32 ReadUInt32()
		{
			var data = new Byte[4];
			ReadFully(data, 4);
			return BitConverter.ToUInt32(data, 0);
		}

		/// <summary>
		/// Converts the next 2 bytes of the stream to a <see cref="System.Int16"/> and returns it.
		/// </summary>
		/// <returns><see cref="System.Int16"/>.</returns>
		public Int16 ReadInt16()
		{
			var data = new Byte[2];
			ReadFully(data, 2);
			return BitConverter.ToInt16(data, 0);
		}

		/// <summary>
		/// Converts the next 4 bytes of the stream to a <see cref="System.Int32"/> and returns it.
		/// </summary>
		/// <returns><see cref="System.Int32"/>.</returns>
		public Int32 ReadInt32()
		{
			var data = new Byte[4];
			ReadFully(data, 4);
			return BitConverter.ToInt32(data, 0);
		}

		/// <summary>
		/// Converts the next 8 bytes of the stream to a <see cref="System.Int64"/> and returns it.
		/// </summary>
		/// <returns><see cref="System.Int64"/>.</returns>
		public Int64 ReadInt64()
		{
			var data = new Byte[8];
			ReadFully(data, 8);
			return BitConverter.ToInt64(data, 0);
		}

		/// <summary>
		/// Converts the next 8 bytes of the stream to a <see cref="System.Double"/> and returns it.
		/// </summary>
		/// <returns><see cref="System.Double"/>.</returns>
		public Double ReadDouble()
		{
			var data = new Byte[8];
			ReadFully(data, 8);
			return BitConverter.ToDouble(data, 0);
		}

		/// <summary>
		/// Converts the next 4 bytes of the stream to a <see cref="System.Single"/> and returns it.
		/// </summary>
		/// <returns><see cref="System.Single"/>.</returns>
		public Single ReadSingle()
		{
			var data = new Byte[4];
			ReadFully(data, 4);
			return BitConverter.ToSingle(data, 0);
		}

		/// <summary>
		/// Reads a decimal value that was written as an invariant culture string.
		/// </summary>
		/// <returns><see cref="System.Decimal"/>.</returns>
		public Decimal ReadDecimal()
		{
			return (Decimal.Parse(ReadString(), System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Converts the <see cref="System.Byte"/> array to a <see cref="System.String"/>.
		/// </summary>
		/// <remarks>Null strings return null.</remarks>
		/// <returns><see cref="System.String"/>.</returns>
		public String ReadString()
		{
			var countA = new Byte[4];
			ReadFully(countA, 4);
			var count = BitConverter.ToUInt32(countA, 0);
			// UInt32.MaxValue marks a null string; 0 means an empty one.
			if (UInt32.MaxValue == count)
				return null;

			// Two bytes per UTF-16 code unit, matching WriteString.
			var numBytes = (Int32)(count * 2);
			var theBytes = new Byte[numBytes];
			ReadFully(theBytes, numBytes);

			var builder = new StringBuilder((Int32)count);        // set initial capacity
			for (UInt32 i = 0; i < count; i++)
			{
				var newChar = BitConverter.ToChar(theBytes, (Int32)(i * 2));
				builder.Append(newChar);
			}
			return builder.ToString();
		}

		/// <summary>
		/// Reads a 64bit integer and converts it to a <see cref="System.Nullable&lt;System.DateTime&gt;"/>.
		/// </summary>
		/// <returns><see cref="System.Nullable&lt;System.DateTime&gt;"/> or <see langword="null"/>.</returns>
		public DateTime? ReadDateTime()
		{
			var ticks = ReadInt64();
			// Zero ticks is null, so DateTime.MinValue cannot round-trip.
			if (0 == ticks)
				return null;

			return new DateTime(ticks, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Reads a typed-value.
		/// </summary>
		/// <remarks>This can support nested objects.</remarks>
		/// <returns><see cref="System.Object"/>.</returns>
		/// <exception cref="Exception">This type should not be part of a blob.</exception>
		public Object ReadValue()
		{
			var type = ReadUInt16();
			// Type code 0 (Empty) is how WriteValue writes null.
			if (0 == type)
				return null;

			var v = (TypeCode)type;
			Object newValue = null;

			switch (v)
			{
				case TypeCode.Decimal:
					newValue = ReadDecimal();
					break;
				case TypeCode.UInt32:
					newValue = ReadUInt32();
					break;
				case TypeCode.Int16:
					newValue = ReadInt16();
					break;
				case TypeCode.Int32:
					newValue = ReadInt32();
					break;
				case TypeCode.Int64:
					newValue = ReadInt64();
					break;
				case TypeCode.Double:
					newValue = ReadDouble();
					break;
				case TypeCode.Single:
					newValue = ReadSingle();
					break;
				case TypeCode.String:
					newValue = ReadString();
					break;
				case TypeCode.Boolean:
					newValue = ReadBool();
					break;
				case TypeCode.DateTime:
					var newVal = ReadDateTime();
					if (newVal.HasValue)
						newValue = newVal.Value;
					break;
				case TypeCode.DBNull:
					newValue = DBNull.Value;
					break;
				case TypeCode.Object:
					// Object values carry a second tag: 99 Guid, 100 byte array, 101 list of
					// nested values.
					var structId = ReadUInt16();
					if (99 == structId)
					{
						Byte[] data = null;
						data = new Byte[16];
						ReadFully(data, 16);
						newValue = new Guid(data);
					}
					else if (100 == structId)
					{
						newValue = ReadBlob();
					}
					else if (101 == structId)
					{
						var count = ReadUInt32();
						var temp = new System.Collections.Generic.List<Object>();
						for (UInt32 i = 0; i < count; i++)
						{
							// Recursive; each element carries its own type code.
							temp.Add(ReadValue());
						}
						newValue = temp;
					}
					else
						throw new Exception("This type should not be part of a blob.");
					break;
				default:
					throw new Exception("This type should not be part of a blob.");
			}
			return newValue;
		}

		/// <summary>
		/// Compiled out of non-debug builds; each 16-byte row is cleared without ever being written
		/// out.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void DumpBlob(Byte[] data)
		{
			var asbuilder = new StringBuilder();
			var count = 0;
			for (Int32 ii = 0; ii < data.GetLength(0); ii++)
			{
				if (16 == count)
				{
					count = 0;
					asbuilder.Remove(0, asbuilder.Length);
				}
				asbuilder.Append(String.Format("{0:X2} ", data[ii]));
				count++;
			}
		}

		#region Members
		/// <summary>
		/// Reads until count bytes have come or the stream ends, as a stream may return fewer bytes
		/// than asked.
		/// </summary>
		private void ReadFully(Byte[] buffer, Int32 count)
		{
			var totalRead = 0;
			while (totalRead < count)
			{
				var n = _data.Read(buffer, totalRead, count - totalRead);
				if (0 == n)
					break;
				totalRead += n;
			}
		}

		/// <summary>
		/// The <see cref="System.IO.Stream"/> containing the data.
		/// </summary>
		private Stream _data;
		#endregion
	}
}
