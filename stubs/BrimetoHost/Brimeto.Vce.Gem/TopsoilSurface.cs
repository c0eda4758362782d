// Stand-in for Brimeto.Vce.Gem.TopsoilSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class TopsoilSurface : Model3D
    {
        public TopsoilSurface(uint serialNumber) : base(serialNumber) { }
    }
}
