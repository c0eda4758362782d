// Stand-in for Brimeto.Vce.Gem.CompositeSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class CompositeSurface : Model3D
    {
        public CompositeSurface(uint serialNumber) : base(serialNumber) { }
    }
}
