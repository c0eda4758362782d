// Stand-in for Brimeto.Vce.Gem.IModel3DCompSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>Computation settings of a surface model.</summary>
    public interface IModel3DCompSettings
    {
        /// <summary>How close lines are taken as touching in plan and in height, and the longest segment a curve is cut into.</summary>
        double HorzProximityTolerance { get; }
        double VertProximityTolerance { get; }
        double MaximumSegmentLength { get; }
        /// <summary>The name of the isopach the volume computations keep, how its two surfaces are met, and the plan area under
        /// which a triangle counts as none.</summary>
        string IsopachName { get; }
        SurfaceIntersectMethod DefaultIsopachCalculationMethod { get; }
        double ZeroAreaTolerance { get; }
    }
}
