// Stand-in for Brimeto.Vce.Units.Linear of the host application's SDK: the project's length unit (see LinearUnits for the arithmetic).
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Units
{
    public class Linear : LinearUnits
    {
    }
}
