// Stand-in for Brimeto.Vce.Gem.EnvironmentAttributeSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class EnvironmentAttributeSurface : Model3D
    {
        public EnvironmentAttributeSurface(uint serialNumber) : base(serialNumber) { }
    }
}
