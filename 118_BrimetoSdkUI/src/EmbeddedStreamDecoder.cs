/*
 * Reads a short header from a resource stream, unmasks it, takes the AES IV and key from it, and
 * returns the rest of the stream in a new MemoryStream rewound to position 0. Two leading flags
 * choose the path: decrypt only, decrypt and then hand the result to h.af, pass the source to h.af
 * alone, or copy it plainly.
 */
using System.IO;
using System.Security.Cryptography;

/// <summary>
/// Unpacks an embedded resource stream that may be encrypted and/or compressed.
/// </summary>
internal class EmbeddedStreamDecoder
{
    public static MemoryStream Decode(Stream source)
    {
        BinaryReader reader = new BinaryReader(source);
        Aes aes = Aes.Create();
        bool isEncrypted = reader.ReadBoolean();
        bool isCompressed = reader.ReadBoolean();
        int headerLength = reader.ReadUInt16();
        byte[] header = new byte[headerLength];
        reader.Read(header, 0, headerLength);
        byte[] mask = new byte[4];
        reader.Read(mask, 0, 4);
        // Each header byte is XORed with the 4-byte mask in turn; for example, byte 5 uses mask[1]
        // because 5 % 4 is 1.
        for (int i = 0; i < headerLength; i++)
        {
            header[i] = (byte)(header[i] ^ mask[i % 4]);
        }

        BinaryReader headerReader = new BinaryReader(new MemoryStream(header, false));
        // The string and the bool in the header are read and discarded only to move past them.
        headerReader.ReadString();
        headerReader.ReadBoolean();
        int ivLength = headerReader.ReadByte();
        byte[] iv = new byte[ivLength];
        headerReader.Read(iv, 0, ivLength);
        aes.IV = iv;
        int keyLength = headerReader.ReadByte();
        byte[] key = new byte[keyLength];
        headerReader.Read(key, 0, keyLength);
        aes.Key = key;

        MemoryStream result = new MemoryStream();
        if (isEncrypted)
        {
            // The decryptor reads from the source's current position, which is by now just past
            // the mask, so the payload is everything after the header.
            using (CryptoStream cryptoStream = new CryptoStream(source, aes.CreateDecryptor(), CryptoStreamMode.Read))
            {
                CopyStream(cryptoStream, result);
            }

            if (isCompressed)
            {
                // Rewound so that h.af reads the decrypted bytes from the start.
                result.Position = 0L;
                MemoryStream decompressed = new MemoryStream();
                h.af(result, decompressed);
                result = decompressed;
            }
        }
        else if (isCompressed)
        {
            h.af(source, result);
        }
        else
        {
            CopyStream(source, result);
        }

        result.Position = 0L;
        return result;
    }

    private static void CopyStream(Stream source, Stream destination)
    {
        // Copies in 4096-byte chunks until Read returns 0 at the end of the stream.
        byte[] buffer = new byte[4096];
        while (true)
        {
            int read = source.Read(buffer, 0, buffer.Length);
            if (read <= 0)
            {
                return;
            }
            destination.Write(buffer, 0, read);
        }
    }
}
