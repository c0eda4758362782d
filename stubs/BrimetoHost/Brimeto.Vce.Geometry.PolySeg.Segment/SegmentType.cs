// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.SegmentType of the host application's SDK: the kind of a PolySeg segment.
namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    public enum SegmentType
    {
        StraightLine,
        Arc,
        /// <summary>The name the SDK's UI commands give a straight segment.</summary>
        Line = StraightLine
    }
}
