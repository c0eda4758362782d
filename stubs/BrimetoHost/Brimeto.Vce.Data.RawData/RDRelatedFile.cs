// Stand-in for Brimeto.Vce.Data.RawData.RDRelatedFile of the host application's SDK: a raw-data record of a file that belongs to a station (its picture, ...), with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    public class RDRelatedFile : RDStation
    {
        public RDRelatedFile(uint serialNumber) : base(serialNumber) { }

        /// <summary>The file the record refers to.</summary>
        public FileProperties FileProperties { get; } = new FileProperties();
    }
}
