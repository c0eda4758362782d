// Stand-in for Brimeto.Vce.Data.RawData.ReferenceStation of the host application's SDK: a GNSS reference station set up on a point, with its antenna.
namespace Brimeto.Vce.Data.RawData
{
    public class ReferenceStation : RDGenericObs
    {
        public ReferenceStation(uint serialNumber) : base(serialNumber) { }
        public AntennaInfo AntennaInfo { get; set; } = new AntennaInfo();
    }
}
