/*
 * Loads four typed value tables once from an embedded assembly resource and serves them by index.
 * It also rebuilds typed arrays from a byte buffer. The ResourceTables singleton is built on the
 * first getter call and reads its stream through Load. DeserializeArray passes a buffer to
 * ReadArray, which chooses a reader for each element kind through FillArray.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

internal class ResourceLoader
{
	private sealed class ResourceTables
	{
		internal int[] IntValues;

		internal long[] LongValues;

		internal float[] FloatValues;

		internal double[] DoubleValues;

		public static readonly ResourceTables Instance;

		private static readonly StringProvider labelProvider;

		static ResourceTables()
		{
			// This must run before Instance is built, because the private constructor calls
			// labelProvider to name the resource.
			labelProvider = new StringProvider(ResourceLoader.GetLabel);
			Instance = new ResourceTables();
		}

		private ResourceTables()
		{
			MemoryStream stream = j.cg(typeof(ResourceTables).GetTypeInfo().Assembly.GetManifestResourceStream(labelProvider()));
			this.Load(stream);
		}

		private void Load(Stream stream)
		{
			BinaryReader binaryReader = new BinaryReader(stream);
			// The sections come in a fixed order, each led by an Int32 count XOR-ed with its own
			// constant; a count of zero or less leaves that array null.
			int num = binaryReader.ReadInt32() ^ 753610842;
			if (num > 0)
			{
				this.IntValues = new int[num];
				// Fills from the last index down, so with a count of 3 the first value read lands
				// in slot 2.
				while ((num -= 1) >= 0)
				{
					this.IntValues[num] = binaryReader.ReadInt32() ^ 1347162661;
				}
			}
			num = binaryReader.ReadInt32() ^ 1344960197;
			if (num > 0)
			{
				this.LongValues = new long[num];
				while ((num -= 1) >= 0)
				{
					// The int constant widens to long, so only the low 32 bits are flipped; the
					// floats and doubles below are stored raw.
					this.LongValues[num] = binaryReader.ReadInt64() ^ 482506423;
				}
			}
			num = binaryReader.ReadInt32() ^ 1515156338;
			if (num > 0)
			{
				this.FloatValues = new float[num];
				while ((num -= 1) >= 0)
				{
					this.FloatValues[num] = binaryReader.ReadSingle();
				}
			}
			num = binaryReader.ReadInt32() ^ 961763066;
			if (num > 0)
			{
				this.DoubleValues = new double[num];
				while ((num -= 1) >= 0)
				{
					this.DoubleValues[num] = binaryReader.ReadDouble();
				}
			}
		}

		internal static Array ReadArray(MemoryStream stream)
		{
			BinaryReader binaryReader = new BinaryReader(stream);
			string typeName = binaryReader.ReadString();
			int num = binaryReader.ReadInt32() ^ 1425931341;
			byte kind = binaryReader.ReadByte();
			// The type is resolved before the kind check and throws if unknown, so even byte and
			// char arrays need a resolvable type name.
			Type type = Type.GetType(typeName, throwOnError: true);
			if (kind == 1)
			{
				byte[] array = new byte[num];
				binaryReader.Read(array, 0, num);
				return array;
			}
			if (kind == 2)
			{
				return binaryReader.ReadChars(num);
			}
			Array array2 = Array.CreateInstance(type, num);
			// Every other kind builds an array of the named type and fills it in index order.
			FillArray(kind, array2, num, binaryReader);
			return array2;
		}

		private static void FillArray(byte kind, Array target, int count, BinaryReader reader)
		{
			int num = 0;
			while (num < count)
			{
				object value;
				switch (kind)
				{
				case 3:
					value = reader.ReadBoolean();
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
				case 4:
					value = reader.ReadDouble();
					break;
				// Kind 4 means double; any kind not listed here throws.
				default:
					throw new InvalidOperationException();
				}
				target.SetValue(value, num);
				num++;
			}
		}
	}

	private delegate string StringProvider();

	/// <summary>
	/// Each getter triggers the one-time load on its first call and throws on an index outside the
	/// loaded table.
	/// </summary>
	public static int GetIntValue(int index)
	{
		return ResourceTables.Instance.IntValues[index];
	}

	public static long GetLongValue(int index)
	{
		return ResourceTables.Instance.LongValues[index];
	}

	public static float GetFloatValue(int index)
	{
		return ResourceTables.Instance.FloatValues[index];
	}

	public static double GetDoubleValue(int index)
	{
		return ResourceTables.Instance.DoubleValues[index];
	}

	public static Array DeserializeArray(byte[] data)
	{
		// The stream is disposed in the finally block whether ReadArray returns or throws.
		MemoryStream memoryStream = j.cg(new MemoryStream(data));
		try
		{
			return ResourceTables.ReadArray(memoryStream);
		}
		finally
		{
			if (memoryStream != null)
			{
				((IDisposable)memoryStream).Dispose();
			}
		}
	}

	public static string GetLabel()
	{
		char[] array = "òÖÊä".ToCharArray();
		// Each of the four characters is XOR-ed with 0x93 to form the resource name.
		for (int num = 3; num >= 0; num--)
		{
			array[num] = (char)(array[num] ^ 0x93);
		}
		return new string(array);
	}
}
