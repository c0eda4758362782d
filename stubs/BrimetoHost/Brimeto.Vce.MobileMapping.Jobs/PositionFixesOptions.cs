// Stand-in for Brimeto.Vce.MobileMapping.Jobs.PositionFixesOptions of the host application's SDK: the options of the generation of position fixes from a mission's data.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class PositionFixesOptions
    {
    }
}
