// Stand-in for Brimeto.Vce.Graphics.ILineMarkingOverride of the host application's SDK: forces a line's markers and labels on or
// back to the line's own settings while a command edits it.
namespace Brimeto.Vce.Graphics
{
    public interface ILineMarkingOverride
    {
        void OverrideShowHorizontalLineEndPointMarkers(bool show);
        void OverrideShowHorizontalSegmentEndPointMarkers(bool show);
        void OverrideShowHorizontalSegmentEndPointLabels(bool show);
        void OverrideShowVpiLabels(bool show);
        void OverrideShowVpiMarkers(bool show);
        void OverrideShowVpiMarkingOnLineExtension(bool show);
    }
}
