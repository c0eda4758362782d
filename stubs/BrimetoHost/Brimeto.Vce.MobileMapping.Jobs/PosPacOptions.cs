// Stand-in for Brimeto.Vce.MobileMapping.Jobs.PosPacOptions of the host application's SDK: the options of the trajectory computation by the POSPac program.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class PosPacOptions
    {
    }
}
