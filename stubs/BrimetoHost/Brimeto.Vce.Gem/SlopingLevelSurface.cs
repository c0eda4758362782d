// Stand-in for Brimeto.Vce.Gem.SlopingLevelSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class SlopingLevelSurface : Model3D
    {
        public SlopingLevelSurface(uint serialNumber) : base(serialNumber) { }
    }
}
