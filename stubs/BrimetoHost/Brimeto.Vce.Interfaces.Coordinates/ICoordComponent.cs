// Stand-in for Brimeto.Vce.Interfaces.Coordinates.ICoordComponent of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Interfaces.Coordinates
{
    /// <summary>One component of a coordinate.</summary>
    public interface ICoordComponent
    {
        CoordComponentType Type { get; }
        double Value { get; }
        RegulatedCoordQuality CoordQuality { get; }
    }
}
