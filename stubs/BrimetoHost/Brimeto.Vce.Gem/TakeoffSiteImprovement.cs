// Stand-in for Brimeto.Vce.Gem.TakeoffSiteImprovement of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A site improvement of the takeoff.</summary>
    [System.Runtime.InteropServices.Guid("8432773D-8ED8-4335-AF3F-2D9DD8E4EADD")]
    public class TakeoffSiteImprovement : Brimeto.Vce.Core.EntityBase
    {
        public TakeoffSiteImprovement(uint serialNumber) : base(serialNumber) { }

        public string Name { get; set; }
        /// <summary>The serial number of the material (or topsoil landscape) the improvement is made of (0: none).</summary>
        public uint MaterialProperties { get; set; }
        public double Thickness { get; set; }
        public double DepthAdjustment { get; set; }
        public LayerSurfaceCategory SurfaceLayerCategory { get; set; }

        /// <summary>How the improvement's depth is adjusted (its value is DepthAdjustment).</summary>
        public TopsoilLandscapeDepthAdjustmentMethod DepthAdjustmentMethod { get; set; }

        /// <summary>Where the improvement is placed (a point inside the region its linings close).</summary>
        public Brimeto.Vce.Geometry.Point3D Location { get; set; } = Brimeto.Vce.Geometry.Point3D.Undefined;

        /// <summary>Whether the improvement is topsoil (stripped when it is topsoil, replaced when it is topsoil replacement), how
        /// its depth is adjusted, the depth of its topsoil, and whether it has no material to count.</summary>
        public void GetTopsoilInfo(out bool isTopsoil, out bool isExcavate, out TopsoilLandscapeDepthAdjustmentMethod depthAdjustmentMethod,
            out double topDepth, out bool skipMaterial)
        {
            isTopsoil = SurfaceLayerCategory == LayerSurfaceCategory.topsoil || SurfaceLayerCategory == LayerSurfaceCategory.topsoil_replace;
            isExcavate = SurfaceLayerCategory == LayerSurfaceCategory.topsoil;
            depthAdjustmentMethod = DepthAdjustmentMethod;
            topDepth = DepthAdjustment;
            skipMaterial = MaterialProperties == 0;
        }
    
        /// <summary>Where the improvement is placed, under the name the site-region naming panel gives it.</summary>
        public Brimeto.Vce.Geometry.Point3D Point0 { get => Location; set => Location = value; }

        /// <summary>The layer the improvement is placed on (its serial number).</summary>
        public uint Layer { get; set; }
    }
}
