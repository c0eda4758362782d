/*
 * Decodes strings by XOR-ing every character with one value taken from a 16-byte key. The key is
 * loaded once from an embedded resource whose name GetKeyString builds.
 */
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

internal sealed class TextDecoder
{
	private sealed class KeyedDecoder
	{
		private byte[] key;

		public static readonly KeyedDecoder Instance;

		private static readonly TextProvider keyProvider;

		static KeyedDecoder()
		{
			// This is set before Instance so the constructor can name the resource; if no resource
			// is found, the key stays null.
			keyProvider = TextDecoder.GetKeyString;
			Instance = new KeyedDecoder();
		}

		private KeyedDecoder()
		{
			Stream manifestResourceStream = typeof(KeyedDecoder).GetTypeInfo().Assembly.GetManifestResourceStream(keyProvider());
			if (manifestResourceStream != null)
			{
				this.key = new byte[16];
				manifestResourceStream.Read(this.key, 0, this.key.Length);
			}
		}

		public string Decode(string text, int seed)
		{
			char[] array = text.ToCharArray();
			for (int num = text.Length - 1; num >= 0; num--)
			{
				// The mask is the same for every character: seed 0x21 uses key[1] | 0x21, so
				// decoding twice restores the text.
				array[num] = (char)(array[num] ^ (this.key[seed & 15] | seed));
			}
			return new string(array);
		}
	}

	private delegate string TextProvider();

	public static string DecodeText(string text, int seed)
	{
		return KeyedDecoder.Instance.Decode(text, seed);
	}

	public static string GetKeyString()
	{
		char[] array = "Îëæü".ToCharArray();
		for (int num = array.Length - 1; num >= 0; num--)
		{
			array[num] = (char)(array[num] ^ 113);
		}
		return new string(array);
	}
}
