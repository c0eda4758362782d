// Stand-in for Brimeto.Vce.Data.TXL.ITxlFile of the host application's SDK (a tunnel exchange file held in memory): a plain version.
namespace Brimeto.Vce.Data.TXL
{
    public interface ITxlFile
    {
        string Name { get; }
        byte[] Buffer { get; }
    }
}
