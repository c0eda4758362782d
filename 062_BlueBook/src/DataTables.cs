/*
 * Serves constant ints, longs, floats and doubles by index from four tables. These tables are
 * loaded once from an embedded resource the first time any getter runs. TableLoader is a static
 * singleton, and its constructor computes the resource name with DecodeName. It then reads four
 * count-prefixed blocks in a fixed order. Deserialize separately rebuilds one typed array from a
 * byte buffer using the same reader format.
 */
using System;
using System.IO;
using System.Reflection;

internal class DataTables
{
	/// <summary>
	/// An index past the table's end throws IndexOutOfRangeException. A table whose stored count
	/// was zero or less stays null, so any access to it throws NullReferenceException.
	/// </summary>
	public static int GetInt(int index)
	{
		return TableLoader.Instance.Ints[index];
	}

	public static long GetLong(int index)
	{
		return TableLoader.Instance.Longs[index];
	}

	public static float GetFloat(int index)
	{
		return TableLoader.Instance.Floats[index];
	}

	public static double GetDouble(int index)
	{
		return TableLoader.Instance.Doubles[index];
	}

	public static Array Deserialize(byte[] data)
	{
		MemoryStream memoryStream = j.cf(new MemoryStream(data));
		try
		{
			// The stream is disposed in the finally block even when reading throws.
			return TableLoader.ReadObject(memoryStream);
		}
		finally
		{
			if (memoryStream != null)
			{
				((IDisposable)memoryStream).Dispose();
			}
		}
	}

	public static string DecodeName()
	{
		char[] array = "\u00f0\u00f3þÏÞ×".ToCharArray();
		int index = array.Length;
		while (--index >= 0)
		{
			// Each char is XORed with 0x99, from the last char to the first, to build the resource
			// name.
			array[index] = (char)(array[index] ^ '\u0099');
		}
		return new string(array);
	}

	private sealed class TableLoader
	{
		private static readonly NameProvider nameProvider = new NameProvider(DecodeName);

		/// <summary>
		/// The static initializer runs once, so the resource is read a single time for all getters.
		/// </summary>
		public static readonly TableLoader Instance = new TableLoader();

		internal int[] Ints;

		internal long[] Longs;

		internal float[] Floats;

		internal double[] Doubles;

		private TableLoader()
		{
			MemoryStream stream = j.cf(typeof(TableLoader).GetTypeInfo().Assembly.GetManifestResourceStream(nameProvider()));
			LoadTables(stream);
		}

		private void LoadTables(Stream stream)
		{
			BinaryReader reader = new BinaryReader(stream);
			// Each block's count is masked with its own constant. Int and long values are masked
			// too, but float and double values are read raw. The four blocks must appear in this
			// order.
			int count = reader.ReadInt32() ^ 325768956;
			if (count > 0)
			{
				Ints = new int[count];
				// Filling runs backwards, so the first stored value lands in the last slot. For a
				// count of 3, the values fill indices 2, 1 and 0.
				while (--count >= 0)
				{
					Ints[count] = reader.ReadInt32() ^ 796324155;
				}
			}
			count = reader.ReadInt32() ^ 36844503;
			if (count > 0)
			{
				Longs = new long[count];
				while (--count >= 0)
				{
					Longs[count] = reader.ReadInt64() ^ 1882220851L;
				}
			}
			count = reader.ReadInt32() ^ 1295992574;
			if (count > 0)
			{
				Floats = new float[count];
				while (--count >= 0)
				{
					Floats[count] = reader.ReadSingle();
				}
			}
			count = reader.ReadInt32() ^ 2106883099;
			if (count > 0)
			{
				Doubles = new double[count];
				while (--count >= 0)
				{
					Doubles[count] = reader.ReadDouble();
				}
			}
		}

		internal static Array ReadObject(MemoryStream stream)
		{
			BinaryReader reader = new BinaryReader(stream);
			string typeName = reader.ReadString();
			int length = reader.ReadInt32() ^ 431716801;
			byte kind = reader.ReadByte();
			// Passing true makes an unresolvable type name throw, even for kinds 1 and 2, which
			// never use the resolved type.
			Type elementType = Type.GetType(typeName, true);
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
			// Kinds 3 through 13 need the resolved element type. SetValue throws if the value read
			// for a kind does not fit that type, so typeName and kind must agree.
			Array array = Array.CreateInstance(elementType, length);
			FillArray(kind, array, length, reader);
			return array;
		}

		private static void FillArray(byte kind, Array array, int length, BinaryReader reader)
		{
			for (int index = 0; index < length; index++)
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
					// Any kind byte outside 3–13 ends the read with an exception.
					throw new InvalidOperationException();
				}
				array.SetValue(value, index);
			}
		}
	}

	private delegate string NameProvider();
}
