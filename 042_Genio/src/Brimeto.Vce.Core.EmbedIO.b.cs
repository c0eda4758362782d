/*
 * Decrypts string literals by XOR-ing each character with a key byte combined with a
 * caller-supplied seed. The StringDecryptor singleton reads a 16-byte key once, from a manifest
 * resource whose name DecodeKey produces.
 */
using System.Reflection;

internal sealed class Strings
{
    public static string GetString(string value, int seed)
    {
        return StringDecryptor.Instance.Decrypt(value, seed);
    }

    public static string DecodeKey()
    {
        var arr = "òÕÏÌÅ".ToCharArray();
        var i = arr.Length;
        while (--i >= 0)
            arr[i] = (char)(arr[i] ^ 0x81);
        return new string(arr);
    }

    private delegate string KeyProvider();

    private sealed class StringDecryptor
    {
        private static readonly KeyProvider keyName;
        public static readonly StringDecryptor Instance;
        private byte[] _key;

        static StringDecryptor()
        {
            keyName = new KeyProvider(Strings.DecodeKey);
            Instance = new StringDecryptor();
        }

        private StringDecryptor()
        {
            var stream =
                IntrospectionExtensions.GetTypeInfo(typeof(StringDecryptor)).Assembly.GetManifestResourceStream(
                    keyName());
            // If the resource is absent, _key stays null and every Decrypt call throws
            // NullReferenceException.
            if (stream != null)
            {
                _key = new byte[16];
                stream.Read(_key, 0, _key.Length);
            }
        }

        public string Decrypt(string value, int seed)
        {
            var i = value.Length;
            var c = value.ToCharArray();
            while (--i >= 0)
                c[i] = (char)(c[i] ^ (_key[seed & 15] | seed));
            return new string(c);
        }
    }
}
