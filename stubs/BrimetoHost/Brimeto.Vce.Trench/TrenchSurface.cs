// Stand-in for Brimeto.Vce.Trench.TrenchSurface of the host application's SDK: the surface of a trench, with the surface model's members.
using Brimeto.Vce.Gem;

namespace Brimeto.Vce.Trench
{
    public class TrenchSurface : Model3D
    {
        public TrenchSurface(uint serialNumber) : base(serialNumber) { }
    }
}
