// Stand-in for Brimeto.Vce.Gem.UncompactedSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class UncompactedSurface : Model3D
    {
        public UncompactedSurface(uint serialNumber) : base(serialNumber) { }
    }
}
