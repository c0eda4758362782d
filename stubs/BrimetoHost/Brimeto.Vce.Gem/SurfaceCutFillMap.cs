// Stand-in for Brimeto.Vce.Gem.SurfaceCutFillMap of the host application's SDK: the cut/fill map between a surface and an existing surface.
namespace Brimeto.Vce.Gem
{
    [System.Runtime.InteropServices.Guid("0E4A7C2B-6B1D-4F57-9C0B-7F1C5E2A9D31")]
    public class SurfaceCutFillMap : Model3D
    {
        public SurfaceCutFillMap(uint serialNumber) : base(serialNumber) { }

        /// <summary>The surface the map measures against.</summary>
        public uint ExistingSurfaceSerialNumber { get; set; }
        public SurfaceIntersectMethod SurfaceIntersectMethod { get; set; }
        public SurfaceClassification Classification { get; set; }
        /// <summary>Leaves out the message the map shows once after computing.</summary>
        public bool IgnoreOneCalculateMessage { get; set; }
        /// <summary>The surface measured against the existing one.</summary>
        public uint ProposedSurfaceSerialNumber { get; set; }
    }
}
