// Stand-in for Brimeto.Vce.Data.RawData.CadImportDataBlock of the host application's SDK: the raw data block of an imported
// drawing, with where it came from.
namespace Brimeto.Vce.Data.RawData
{
    public class CadImportDataBlock : RawDataBlock
    {
        public CadImportDataBlock(uint serialNumber) : base(serialNumber) { }

        public ImportSource ImportType { get; set; }
    }
}
