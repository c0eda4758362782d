// Stand-in for Brimeto.Vce.Data.RawData.CoordEntityBase of the host application's SDK: a raw coordinate record of a point, with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    public abstract class CoordEntityBase : RDPoint
    {
        protected CoordEntityBase(uint serialNumber) : base(serialNumber) { }
    }
}
