/*
 * Loads tables of int, long, float and double constants from a manifest resource of this assembly
 * and serves them by index, and also rebuilds typed arrays from byte buffers. The nested Tables
 * singleton is built once by its static constructor, which gets the resource name from
 * DecodeString and reads four counted sections in a fixed order. Counts and int and long values
 * are XOR-masked with fixed keys, while float and double values are stored raw. Deserialize reads
 * a small header, then dispatches on an element code to produce the array.
 */
using System;
using System.IO;
using System.Reflection;

internal class DataTables
{
    /// <summary>
    /// Indexes straight into the loaded table; a section whose count was not positive leaves its
    /// array null, so a lookup into it throws NullReferenceException, and an out-of-range index
    /// throws IndexOutOfRangeException.
    /// </summary>
    public static int GetIntAt(int i)
    {
        return Tables.Instance.ints[i];
    }

    public static long GetLongAt(int i)
    {
        return Tables.Instance.longs[i];
    }

    public static float GetFloatAt(int i)
    {
        return Tables.Instance.floats[i];
    }

    public static double GetDoubleAt(int i)
    {
        return Tables.Instance.doubles[i];
    }

    /// <summary>
    /// The stream returned by j.ch is disposed as soon as ReadObject has built the array.
    /// </summary>
    public static Array Deserialize(byte[] buffer)
    {
        using (var org = j.ch(new MemoryStream(buffer)))
            return Tables.ReadObject(org);
    }

    /// <summary>
    /// Builds the resource name by XOR-ing each character of a stored literal with 0x6F, walking
    /// from the last index down.
    /// </summary>
    public static string DecodeString()
    {
        var array = "".ToCharArray();
        var i = array.Length;
        while (--i >= 0)
            array[i] = (char)(array[i] ^ 0x6F);
        return new string(array);
    }

    private delegate string StringProvider();

    private sealed class Tables
    {
        private static readonly StringProvider resourceName;
        public static readonly Tables Instance;

        internal int[] ints;
        internal long[] longs;
        internal float[] floats;
        internal double[] doubles;

        static Tables()
        {
            // The name comes through a delegate, and it is assigned before Instance so that the
            // constructor can call it.
            resourceName = new StringProvider(DataTables.DecodeString);
            Instance = new Tables();
        }

        private Tables()
        {
            var stream = j.ch(
                IntrospectionExtensions.GetTypeInfo(typeof(Tables)).Assembly.GetManifestResourceStream(
                    resourceName()));
            Load(stream);
        }

        private void Load(Stream stream)
        {
            int count;
            var reader = new BinaryReader(stream);

            // Each section is a masked Int32 count followed by that many values; entries fill from
            // the last index down, so stored values a, b, c give ints[2]=a, ints[1]=b, ints[0]=c.
            count = reader.ReadInt32() ^ 903787988;
            if (count > 0)
            {
                ints = new int[count];
                while (--count >= 0)
                    ints[count] = reader.ReadInt32() ^ 1050625863;
            }

            count = reader.ReadInt32() ^ 302643758;
            if (count > 0)
            {
                longs = new long[count];
                while (--count >= 0)
                    longs[count] = reader.ReadInt64() ^ 804152499;
            }

            count = reader.ReadInt32() ^ 1179958756;
            if (count > 0)
            {
                floats = new float[count];
                while (--count >= 0)
                    floats[count] = reader.ReadSingle();
            }

            count = reader.ReadInt32() ^ 56010098;
            if (count > 0)
            {
                doubles = new double[count];
                while (--count >= 0)
                    doubles[count] = reader.ReadDouble();
            }
        }

        internal static Array ReadObject(MemoryStream stream)
        {
            var reader = new BinaryReader(stream);
            var typeName = reader.ReadString();
            // The header order is type name, masked element count, then a one-byte element code.
            var elemCount = reader.ReadInt32() ^ 635403023;
            var elemCode = reader.ReadByte();
            // Passing true makes an unresolvable type name throw, even for codes 1 and 2, which
            // never use the type.
            var elemType = Type.GetType(typeName, true);
            if (elemCode == 1)
            {
                var buffer = new byte[elemCount];
                reader.Read(buffer, 0, elemCount);
                return buffer;
            }

            // Code 2 decodes elemCount characters with the reader's default UTF-8 encoding.
            if (elemCode == 2)
                return reader.ReadChars(elemCount);

            // For the other codes, each value is boxed and SetValue unboxes it, so the named type
            // must match the code: code 6 needs System.Int32, or SetValue throws.
            var array = Array.CreateInstance(elemType, elemCount);
            FillArray(elemCode, array, elemCount, reader);
            return array;
        }

        private static void FillArray(byte elemCode, Array array, int elemCount, BinaryReader reader)
        {
            for (var i = 0; i < elemCount; i++)
            {
                object item;
                switch (elemCode)
                {
                    case 0x3:
                        item = reader.ReadBoolean();
                        break;

                    case 0x4:
                        item = reader.ReadDouble();
                        break;

                    case 0x5:
                        item = reader.ReadInt16();
                        break;

                    case 0x6:
                        item = reader.ReadInt32();
                        break;

                    case 0x7:
                        item = reader.ReadInt64();
                        break;

                    case 0x8:
                        item = reader.ReadSByte();
                        break;

                    case 0x9:
                        item = reader.ReadSingle();
                        break;

                    case 0xa:
                        item = reader.ReadUInt16();
                        break;

                    case 0xb:
                        item = reader.ReadUInt32();
                        break;

                    case 0xc:
                        item = reader.ReadUInt64();
                        break;

                    case 0xd:
                        item = reader.ReadDecimal();
                        break;

                    // Codes 0 and anything above 0xd are rejected here.
                    default:
                        throw new InvalidOperationException();
                }
                array.SetValue(item, i);
            }
        }
    }
}
