// Stand-in for Brimeto.Vce.Units.Units of the host application's SDK: a project's units with its point look-up.
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Units
{
    public class Units : ProjectUnits
    {
        public FindPoint FindPointDelegate { get; set; }
    }
}
