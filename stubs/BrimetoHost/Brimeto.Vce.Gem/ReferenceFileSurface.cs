// Stand-in for Brimeto.Vce.Gem.ReferenceFileSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class ReferenceFileSurface : Model3D
    {
        public ReferenceFileSurface(uint serialNumber) : base(serialNumber) { }
    }
}
