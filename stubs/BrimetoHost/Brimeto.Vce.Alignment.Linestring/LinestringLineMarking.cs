// Stand-in for the host application's line-marking override of a line string (Brimeto.Vce.Graphics.ILineMarkingOverride): which markers
// and labels a command forces on while it edits the line.
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class LinestringLineMarking : ILineMarkingOverride
    {
        public bool? ShowHorizontalLineEndPointMarkers { get; private set; }
        public bool? ShowHorizontalSegmentEndPointMarkers { get; private set; }
        public bool? ShowHorizontalSegmentEndPointLabels { get; private set; }
        public bool? ShowVpiLabels { get; private set; }
        public bool? ShowVpiMarkers { get; private set; }
        public bool? ShowVpiMarkingOnLineExtension { get; private set; }
        public void OverrideShowHorizontalLineEndPointMarkers(bool show) => ShowHorizontalLineEndPointMarkers = show;
        public void OverrideShowHorizontalSegmentEndPointMarkers(bool show) => ShowHorizontalSegmentEndPointMarkers = show;
        public void OverrideShowHorizontalSegmentEndPointLabels(bool show) => ShowHorizontalSegmentEndPointLabels = show;
        public void OverrideShowVpiLabels(bool show) => ShowVpiLabels = show;
        public void OverrideShowVpiMarkers(bool show) => ShowVpiMarkers = show;
        public void OverrideShowVpiMarkingOnLineExtension(bool show) => ShowVpiMarkingOnLineExtension = show;
    }
}
