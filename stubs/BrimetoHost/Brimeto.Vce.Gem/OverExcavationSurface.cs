// Stand-in for Brimeto.Vce.Gem.OverExcavationSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class OverExcavationSurface : Model3D
    {
        public OverExcavationSurface(uint serialNumber) : base(serialNumber) { }
    }
}
