// Stand-in for Brimeto.Vce.Data.RawData.GenIODataBlock of the host application's SDK: the raw-data block of a file read by a generic importer.
namespace Brimeto.Vce.Data.RawData
{
    public class GenIODataBlock : RawDataBlock
    {
        public GenIODataBlock(uint serialNumber) : base(serialNumber) { }
    }
}
