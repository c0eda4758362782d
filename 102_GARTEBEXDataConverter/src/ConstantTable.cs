/*
 * Supplies numeric constants and typed arrays that are read at runtime from embedded resource
 * data. Table is built once in its static constructor: it takes the resource stream named by
 * GetResourceName, passes it through l.az, and Load fills four arrays for int, long, float and
 * double. GetInt32, GetInt64, GetSingle and GetDouble index into those arrays. ReadArray
 * separately decodes one typed array from a caller's byte buffer.
 */
using System;
using System.IO;
using System.Reflection;

internal class ConstantTable
{
	/// <summary>
	/// An index outside the array throws IndexOutOfRangeException. If that section's stored count
	/// was zero or less, the array is null and any lookup throws NullReferenceException.
	/// </summary>
	public static int GetInt32(int index)
	{
		return Table.Instance.Int32Values[index];
	}

	public static long GetInt64(int index)
	{
		return Table.Instance.Int64Values[index];
	}

	public static float GetSingle(int index)
	{
		return Table.Instance.SingleValues[index];
	}

	public static double GetDouble(int index)
	{
		return Table.Instance.DoubleValues[index];
	}

	public static Array ReadArray(byte[] data)
	{
		// The finally block disposes the stream even when decoding throws.
		Stream stream = l.az(new MemoryStream(data));
		try
		{
			return Table.ReadArray(stream);
		}
		finally
		{
			if (stream != null)
			{
				stream.Dispose();
			}
		}
	}

	public static string GetResourceName()
	{
		// Builds the resource name by XORing each character with 0x6F.
		char[] chars = "\u0017\r9<".ToCharArray();
		int num = chars.Length;
		while (--num >= 0)
		{
			chars[num] = (char)(chars[num] ^ 0x6F);
		}
		return new string(chars);
	}

	private delegate string ResourceNameProvider();

	private class Table
	{
		internal int[] Int32Values;

		internal long[] Int64Values;

		internal float[] SingleValues;

		internal double[] DoubleValues;

		private static readonly ResourceNameProvider resourceName;

		internal static readonly Table Instance;

		static Table()
		{
			// resourceName must be assigned before Instance is created, because the private
			// constructor calls it; reversing the two lines would call a null delegate.
			resourceName = new ResourceNameProvider(ConstantTable.GetResourceName);
			Instance = new Table();
		}

		private Table()
		{
			Stream stream = l.az(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName()));
			Load(stream);
		}

		private void Load(Stream input)
		{
			BinaryReader reader = new BinaryReader(input);

			// Each section is a masked count followed by values filled from the highest index
			// down. With count 3, the reads land at indices 2, 1 and 0. A count of zero or less
			// leaves that array null.
			int count = reader.ReadInt32() ^ 0x7A30B2E7;
			if (count > 0)
			{
				Int32Values = new int[count];
				while (--count >= 0)
				{
					// Int32 and Int64 values are unmasked with their own XOR constants, while
					// float and double values are stored raw.
					Int32Values[count] = reader.ReadInt32() ^ 0x177B8390;
				}
			}

			count = reader.ReadInt32() ^ 413773844;
			if (count > 0)
			{
				Int64Values = new long[count];
				while (--count >= 0)
				{
					Int64Values[count] = reader.ReadInt64() ^ 0x3927C75D;
				}
			}

			count = reader.ReadInt32() ^ 2102442094;
			if (count > 0)
			{
				SingleValues = new float[count];
				while (--count >= 0)
				{
					SingleValues[count] = reader.ReadSingle();
				}
			}

			count = reader.ReadInt32() ^ 2093424965;
			if (count > 0)
			{
				DoubleValues = new double[count];
				while (--count >= 0)
				{
					DoubleValues[count] = reader.ReadDouble();
				}
			}
		}

		internal static Array ReadArray(Stream input)
		{
			BinaryReader reader = new BinaryReader(input);
			// The type name is always read, even though byte kind 1 and char kind 2 ignore it.
			// Other kinds resolve it with Type.GetType(typeName, true), which throws if the type
			// cannot be found.
			int length = reader.ReadInt32() ^ 0x6C4AA6E3;
			string typeName = reader.ReadString();
			byte kind = reader.ReadByte();
			if (kind == 1)
			{
				byte[] bytes = new byte[length];
				reader.Read(bytes, 0, length);
				return bytes;
			}
			if (kind == 2)
			{
				return reader.ReadChars(length);
			}
			Array array = Array.CreateInstance(Type.GetType(typeName, true), length);
			ReadValues(kind, array, length, reader);
			return array;
		}

		/// <summary>
		/// kind selects the BinaryReader method used for every element. An unknown kind throws on
		/// the first element, but with count 0 nothing is read and no error is raised.
		/// Array.SetValue throws if the boxed value does not fit the element type.
		/// </summary>
		private static void ReadValues(byte kind, Array array, int count, BinaryReader reader)
		{
			for (int index = 0; index < count; index++)
			{
				object value;
				switch (kind)
				{
				case 3:
					value = reader.ReadBoolean();
					break;
				case 4:
					value = reader.ReadDouble();
					break;
				case 5:
					value = reader.ReadInt16();
					break;
				case 6:
					value = reader.ReadInt32();
					break;
				case 7:
					value = reader.ReadInt64();
					break;
				case 8:
					value = reader.ReadSByte();
					break;
				case 9:
					value = reader.ReadSingle();
					break;
				case 10:
					value = reader.ReadUInt16();
					break;
				case 11:
					value = reader.ReadUInt32();
					break;
				case 12:
					value = reader.ReadUInt64();
					break;
				case 13:
					value = reader.ReadDecimal();
					break;
				default:
					throw new InvalidOperationException();
				}
				array.SetValue(value, index);
			}
		}
	}
}
