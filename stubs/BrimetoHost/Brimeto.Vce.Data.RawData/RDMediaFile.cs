// Stand-in for Brimeto.Vce.Data.RawData.RDMediaFile of the host application's SDK: a related file that holds a picture or other media.
namespace Brimeto.Vce.Data.RawData
{
    public class RDMediaFile : RDRelatedFile
    {
        public RDMediaFile(uint serialNumber) : base(serialNumber) { }
    }
}
