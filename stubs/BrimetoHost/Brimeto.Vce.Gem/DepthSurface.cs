// Stand-in for Brimeto.Vce.Gem.DepthSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class DepthSurface : Model3D
    {
        public DepthSurface(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the surface the depths are taken from (0: none).</summary>
        public uint ReferenceSurfaceSerialNumber { get; set; }

        /// <summary>Whether the layer is added below or cut from the surface above.</summary>
        public StrataModelingMethods StrataModelingMethod { get; set; }
    }
}
