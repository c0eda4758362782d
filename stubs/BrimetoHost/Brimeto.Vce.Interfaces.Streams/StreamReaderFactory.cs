// Stand-in for the host application's stream reader factory (Brimeto.Vce.Interfaces.Streams): reads a file from disk,
// its encoding taken from its byte order mark (UTF-8 otherwise).
using System.IO;
using System.Text;

namespace Brimeto.Vce.Interfaces.Streams
{
    public class StreamReaderFactory : IStreamReaderFactory
    {
        public StreamReader GetReader(string fileName) => new StreamReader(fileName, Encoding.UTF8, true);
    }
}
