// Stand-in for Brimeto.Vce.Alignment.SegmentBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Alignment
{
    /// <summary>A segment of an alignment's line.</summary>
    public abstract class SegmentBase
    {
    }
}
