// Stand-in for Brimeto.Vce.Coordinates.IComponent of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Coordinates
{
    /// <summary>One component of a coordinate: its values by index (north then east for a horizontal one).</summary>
    public interface IComponent
    {
        double this[int index] { get; }
        int Count { get; }
    }
}
