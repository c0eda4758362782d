// Stand-in for Brimeto.Vce.Gem.TopsoilSurface of the host application's SDK: a kind of triangulated surface, with the surface model's members.
namespace Brimeto.Vce.Gem
{
    public class TopsoilSurface : Model3D
    {
        public TopsoilSurface(uint serialNumber) : base(serialNumber) { }

        /// <summary>The user attribute keys a boundary's topsoil depth, strip depth and replacement depth are kept under.</summary>
        public const string TopsoilDepthAttributeKey = "TopsoilDepth";
        public const string TopsoilStripDepthAttributeKey = "TopsoilStripDepth";
        public const string TopsoilReplacementDepthAttributeKey = "TopsoilReplacementDepth";

        /// <summary>The serial numbers of the surface and of the strata surface the topsoil is taken from (0: none).</summary>
        public uint ReferenceSurfaceSerialNumber { get; set; }
        public uint ReferenceStrataSurfaceSerialNumber { get; set; }
    }
}
