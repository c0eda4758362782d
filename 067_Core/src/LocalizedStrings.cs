/*
 * Loads a table of strings from an embedded manifest resource on first use and returns them by
 * integer key. The static constructor builds the decoder and then the single instance. That
 * instance reads the resource named by DecodeText(0) into memory, then reads strings until the
 * stream ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

internal sealed class LocalizedStrings
{
    private delegate string StringDecoder(int p0);

    private sealed class StringTable
    {
        private static readonly StringDecoder decoder;

        public static readonly StringTable Instance;

        private Dictionary<int, string> strings;

        static StringTable()
        {
            // This must come before Instance, because the instance constructor calls the decoder.
            decoder = new StringDecoder(LocalizedStrings.DecodeText);
            Instance = new StringTable();
        }

        private StringTable()
        {
            MemoryStream memoryStream = ResourceStreams.ReadToMemory(typeof(StringTable).GetTypeInfo().Assembly.GetManifestResourceStream(decoder.Invoke(0)));
            strings = new Dictionary<int, string>();
            BinaryReader binaryReader = new BinaryReader(memoryStream);
            long length = memoryStream.Length;
            while (memoryStream.Position < length)
            {
                // The key is derived from the string's starting byte offset. Offsets only increase
                // and XOR with a constant is one-to-one, so keys do not collide.
                strings.Add(((int)memoryStream.Position + 22) ^ -22317, binaryReader.ReadString());
            }
        }

        public string Lookup(int a)
        {
            // An unknown key throws from the dictionary indexer rather than returning null.
            return strings[a];
        }
    }

    public static string GetString(int a)
    {
        return StringTable.Instance.Lookup(a);
    }

    public static string DecodeText(int a)
    {
        char[] address = new char[] { ':', '=', '1', '0', '-' };
        // Walks from the last character to the first, XORing each with 120 and the argument. The
        // result depends only on the argument.
        for (int i = address.Length; i != 0;)
        {
            --i;
            address[i] = (char)(address[i] ^ 120 ^ a);
        }
        return new string(address);
    }
}
