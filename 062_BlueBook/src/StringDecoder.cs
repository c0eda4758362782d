/*
 * Decode XORs each char of its text with a mask built from a 16-byte key and a seed. The key is
 * read once from an embedded resource, whose name GetKeyText produces by XORing a short literal
 * with 0x70. Only the first 16 bytes of the resource are used.
 */
using System.IO;
using System.Reflection;

internal sealed class StringDecoder
{
	public static string Decode(string text, int key)
	{
		return XorKeyStore.Instance.XorDecode(text, key);
	}

	public static string GetKeyText()
	{
		char[] array = "7\u001f5\u0006$".ToCharArray();
		int index = array.Length;
		while (--index >= 0)
		{
			array[index] = (char)(array[index] ^ 0x70);
		}
		return new string(array);
	}

	private sealed class XorKeyStore
	{
		private static readonly KeyTextProvider keyTextProvider = new KeyTextProvider(GetKeyText);

		public static readonly XorKeyStore Instance = new XorKeyStore();

		private byte[] key;

		private XorKeyStore()
		{
			Stream stream = typeof(XorKeyStore).GetTypeInfo().Assembly.GetManifestResourceStream(keyTextProvider());
			if (stream != null)
			{
				key = new byte[16];
				stream.Read(key, 0, key.Length);
			}
		}

		public string XorDecode(string text, int seed)
		{
			int index = text.Length;
			char[] chars = text.ToCharArray();
			while (--index >= 0)
			{
				// The mask is key[seed & 15] ORed with seed. For seed 63436, 63436 & 15 is 12, so
				// every char is XORed with key[12] | 63436.
				chars[index] = (char)(chars[index] ^ (key[seed & 15] | seed));
			}
			return new string(chars);
		}
	}

	private delegate string KeyTextProvider();
}
