/*
 * Turns a framed byte stream back into plain data. Decrypt reads two flag booleans, a 16-bit
 * header length, the header and a 4-byte mask, then unmasks the header to get the AES IV and key.
 * It then decrypts and/or decompresses the rest of the stream into a new MemoryStream. Copy moves
 * the bytes in 4096-byte chunks.
 */
using System.IO;
using System.Security.Cryptography;
using Brimeto.Sdk.Serialization;

internal class SymmetricEncryptor
{
    public static MemoryStream Decrypt(Stream dataStream)
    {
        BinaryReader binaryReader = new BinaryReader(dataStream);
        Aes aes = Aes.Create();
        bool isEncrypted = binaryReader.ReadBoolean();
        bool isCompressed = binaryReader.ReadBoolean();
        int headerLength = binaryReader.ReadUInt16();
        byte[] header = new byte[headerLength];
        binaryReader.Read(header, 0, headerLength);
        byte[] mask = new byte[4];
        binaryReader.Read(mask, 0, 4);
        for (int i = 0; i < headerLength; i++)
        {
            // The mask repeats every four bytes, so header byte 6 is XORed with mask[2].
            header[i] ^= mask[i % 4];
        }

        BinaryReader headerReader = new BinaryReader(new MemoryStream(header, false));
        // Skips a length-prefixed string and a boolean that precede the IV.
        headerReader.ReadString();
        headerReader.ReadBoolean();
        int ivLength = headerReader.ReadByte();
        byte[] iv = new byte[ivLength];
        headerReader.Read(iv, 0, ivLength);
        // IV and key lengths are single bytes; the Aes setters reject sizes AES does not accept.
        aes.IV = iv;
        int keyLength = headerReader.ReadByte();
        byte[] key = new byte[keyLength];
        headerReader.Read(key, 0, keyLength);
        aes.Key = key;

        MemoryStream memoryStream = new MemoryStream();
        if (isEncrypted)
        {
            using (CryptoStream cryptoStream = new CryptoStream(dataStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
            {
                Copy(cryptoStream, memoryStream);
            }

            // Decompression runs after decryption, so compressed payloads were compressed before
            // they were encrypted.
            if (isCompressed)
            {
                // Rewinds the decrypted buffer so Decompress reads it from the start.
                memoryStream.Position = 0L;
                MemoryStream decompressedStream = new MemoryStream();
                PSESerializationHelper.Decompress(memoryStream, decompressedStream);
                memoryStream = decompressedStream;
            }
        }
        else if (isCompressed)
        {
            PSESerializationHelper.Decompress(dataStream, memoryStream);
        }
        else
        {
            Copy(dataStream, memoryStream);
        }

        // Rewound so the caller reads the result from its first byte.
        memoryStream.Position = 0L;
        return memoryStream;
    }

    private static void Copy(Stream source, Stream destination)
    {
        byte[] array = new byte[4096];
        while (true)
        {
            int count = source.Read(array, 0, array.Length);
            // Read returns zero at the end of the stream, which ends the copy.
            if (count <= 0)
            {
                return;
            }
            destination.Write(array, 0, count);
        }
    }
}
