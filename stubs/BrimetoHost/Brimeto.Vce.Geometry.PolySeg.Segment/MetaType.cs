// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.MetaType of the host application's SDK: the kinds of segment under the names
// the UI commands compare a segment's Type with.
namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    public static class MetaType
    {
        public static class Types
        {
            public const SegmentType Line = SegmentType.Line;
            public const SegmentType Arc = SegmentType.Arc;
        }
    }
}
