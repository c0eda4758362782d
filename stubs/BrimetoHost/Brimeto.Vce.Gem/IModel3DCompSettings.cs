// Stand-in for Brimeto.Vce.Gem.IModel3DCompSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>Computation settings of a surface model.</summary>
    public interface IModel3DCompSettings
    {
        double HorzProximityTolerance { get; }
        double VertProximityTolerance { get; }
        double MaximumSegmentLength { get; }
    }
}
