// Stand-in for Brimeto.Vce.Interfaces.Streams.IStreamReaderFactory of the host application's SDK: opens text files for reading.
using System.IO;

namespace Brimeto.Vce.Interfaces.Streams
{
    public interface IStreamReaderFactory
    {
        StreamReader GetReader(string fileName);
    }
}
