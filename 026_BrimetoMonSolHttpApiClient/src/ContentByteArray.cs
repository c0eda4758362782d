/*
 * Holds a response body as raw bytes together with its MIME type.
 */
namespace Brimeto.MonSol.HttpApiClient
{
    public class ContentByteArray
    {
        public string MimeType { get; set; }
        public byte[] DataBytes { get; set; }
    }
}
