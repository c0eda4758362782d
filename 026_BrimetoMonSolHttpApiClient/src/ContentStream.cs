/*
 * Pairs a stream with its media type; the client's stream callbacks receive this object.
 */
using System.IO;

namespace Brimeto.MonSol.HttpApiClient
{
    public class ContentStream
    {
        public string MediaType { get; set; }
        public Stream Stream { get; set; }
    }
}
