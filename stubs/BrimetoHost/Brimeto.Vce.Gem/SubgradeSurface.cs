// Stand-in for Brimeto.Vce.Gem.SubgradeSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class SubgradeSurface : Model3D
    {
        public SubgradeSurface(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the surface the subgrade is built under (0: none).</summary>
        public uint ReferenceSurfaceSerialNumber { get; set; }
    }
}
