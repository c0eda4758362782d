// Stand-in for the host application's in-memory tunnel exchange file (Brimeto.Vce.Data.TXL): a name and its bytes.
namespace Brimeto.Vce.Data.TXL
{
    public class TxlFile : ITxlFile
    {
        public TxlFile(string name, byte[] buffer)
        {
            Name = name;
            Buffer = buffer;
        }

        public string Name { get; }
        public byte[] Buffer { get; }
    }
}
