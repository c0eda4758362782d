// Stand-in for Brimeto.Vce.Data.GNSSData.Baseline of the host application's SDK: a GNSS baseline (the observation a processed vector is made from), with its id.
namespace Brimeto.Vce.Data.GNSSData
{
    public class Baseline : Brimeto.Vce.Core.EntityBase
    {
        public Baseline(uint serialNumber) : base(serialNumber) { }
        public string TypeID { get; set; } = string.Empty;
    }
}
