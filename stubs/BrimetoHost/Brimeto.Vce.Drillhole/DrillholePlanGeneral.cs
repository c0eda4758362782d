// Stand-in for Brimeto.Vce.Drillhole.DrillholePlanGeneral of the host application's SDK: the general kind of drill plan.
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Drillhole
{
    [Guid("1C7E5B92-3A4D-4F08-B6E1-9D2A0C8F5E13")]
    public class DrillholePlanGeneral : DrillholePlanContainer
    {
        public DrillholePlanGeneral(uint serialNumber) : base(serialNumber) { }
    }
}
