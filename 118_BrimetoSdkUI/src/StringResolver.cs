/*
 * Turns stored strings back into text by XORing each character with a mask built from an integer
 * key and a 16-byte table read from an embedded assembly resource. DecodeString goes through one
 * shared decryptor, which finds that resource by a name from UnscrambleConstant.
 */
using System.IO;
using System.Reflection;

internal sealed class StringResolver
{
  public static string DecodeString(string text, int key)
  {
    return StringDecryptor.Instance.Decrypt(text, key);
  }

  public static string UnscrambleConstant()
  {
    char[] chars = "".ToCharArray();
    int index = chars.Length;
    while ((index = index - 1) >= 0)
    {
      chars[index] = (char)(chars[index] ^ 101);
    }
    return new string(chars);
  }

  private sealed class StringDecryptor
  {
    private static readonly ResourceNameProvider resourceName;
    public static readonly StringDecryptor Instance;
    private byte[] keyBytes;

    /// <summary>
    /// resourceName is assigned before Instance because the private constructor calls it to locate
    /// the resource.
    /// </summary>
    static StringDecryptor()
    {
      resourceName = new ResourceNameProvider(UnscrambleConstant);
      Instance = new StringDecryptor();
    }

    private StringDecryptor()
    {
      Stream stream = typeof(StringDecryptor).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName());
      if (stream != null)
      {
        keyBytes = new byte[16];
        stream.Read(keyBytes, 0, keyBytes.Length);
      }
    }

    public string Decrypt(string text, int key)
    {
      int index = text.Length;
      char[] chars = text.ToCharArray();
      while ((index = index - 1) >= 0)
      {
        // The mask is keyBytes[key & 15] | key; for key 60674, 60674 & 15 = 2, so each character
        // is XORed with keyBytes[2] | 60674.
        chars[index] = (char)(chars[index] ^ (keyBytes[key & 15] | key));
      }
      return new string(chars);
    }
  }

  private delegate string ResourceNameProvider();
}
