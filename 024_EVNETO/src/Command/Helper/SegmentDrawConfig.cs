/*
 * Holds settings for drawing several segments: the count, vertical and horizontal spacing, and a
 * start flag.
 */
namespace EVNETO.Command.Helper
{
    public class SegmentDrawConfig
    {
        public int NumSegments { get; set; }
        public decimal VerticalInterval { get; set; }
        public decimal HorizontalInterval { get; set; }
        public MultiSegmentsStartFlg MultiSegmentStartFlg { get; set; }
    }
}
