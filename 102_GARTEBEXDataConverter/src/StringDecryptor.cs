/*
 * Turns an encoded string back into text by XORing each character with a byte from a 16-byte key
 * read from an embedded resource. KeyStore is created once, in its static constructor, using the
 * resource name built by GetResourceName. The static Decrypt forwards to that single instance.
 */
using System.IO;
using System.Reflection;

internal sealed class StringDecryptor
{
	private delegate string ResourceNameProvider();

	private sealed class KeyStore
	{
		private static readonly ResourceNameProvider resourceName;

		public static readonly KeyStore Instance;

		private byte[] key;

		static KeyStore()
		{
			resourceName = new ResourceNameProvider(StringDecryptor.GetResourceName);
			Instance = new KeyStore();
		}

		private KeyStore()
		{
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName());
			// If the resource is missing, key stays null and every Decrypt call throws
			// NullReferenceException.
			if (stream != null)
			{
				this.key = new byte[16];
				stream.Read(this.key, 0, this.key.Length);
			}
		}

		public string Decrypt(string text, int seed)
		{
			int num = text.Length;
			char[] array = text.ToCharArray();
			while (--num >= 0)
			{
				// The low four bits of seed pick the key byte, which is then ORed with the whole
				// seed. For seed 0x23 each character is XORed with key[3] | 0x23.
				array[num] = (char)(array[num] ^ (this.key[seed & 0x0F] | seed));
			}
			return new string(array);
		}
	}

	public static string Decrypt(string text, int seed)
	{
		return KeyStore.Instance.Decrypt(text, seed);
	}

	public static string GetResourceName()
	{
		// Builds the resource name by XORing each character with 0x72.
		char[] chars = "\u000781\n\u0010".ToCharArray();
		int num = chars.Length;
		while (--num >= 0)
		{
			chars[num] = (char)(chars[num] ^ 0x72);
		}
		return new string(chars);
	}
}
