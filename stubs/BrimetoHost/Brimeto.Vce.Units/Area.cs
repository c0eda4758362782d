// Stand-in for Brimeto.Vce.Units.Area of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's area units.</summary>
    public class Area : AreaUnits
    {
    }
}
