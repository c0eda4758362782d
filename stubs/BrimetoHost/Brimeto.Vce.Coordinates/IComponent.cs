// Stand-in for Brimeto.Vce.Coordinates.IComponent of the host application's SDK: one component of a coordinate: its values and its quality.
namespace Brimeto.Vce.Coordinates
{
    public interface IComponent
    {
        /// <summary>The component's values: two for a horizontal component (latitude/longitude or north/east), one for a height.</summary>
        double this[int index] { get; }
        int Count { get; }
        CoordQuality CoordQuality { get; }
    }
}
