// Stand-in for Brimeto.Vce.Data.MobileMapping.SegmentColorWTimeInterval of the host application's SDK: the colour a mission's
// trajectory is drawn in between two times.
using System;
using System.Drawing;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class SegmentColorWTimeInterval
    {
        public Color Color { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
    }
}
