// Stand-in for Brimeto.Vce.Gem.TakeoffSiteImprovement of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A site improvement of the takeoff.</summary>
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
    }
}
