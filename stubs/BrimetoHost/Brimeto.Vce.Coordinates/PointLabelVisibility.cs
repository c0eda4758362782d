// Stand-in for Brimeto.Vce.Coordinates.PointLabelVisibility of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Coordinates
{
    /// <summary>Whether a label of a point is drawn.</summary>
    public enum PointLabelVisibility
    {
        Default,
        On,
        Off
    }
}
