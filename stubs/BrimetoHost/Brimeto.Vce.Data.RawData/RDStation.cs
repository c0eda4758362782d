// Stand-in for Brimeto.Vce.Data.RawData.RDStation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A raw-data station: the point an instrument or receiver was set up on.</summary>
    public class RDStation : RDPoint
    {
        public RDStation(uint serialNumber) : base(serialNumber) { }
    }
}
