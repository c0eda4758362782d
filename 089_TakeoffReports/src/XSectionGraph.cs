using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    public class XSectionGraph
    {
        public ISnapIn Alignment;
        public ChartType Type = ChartType.PrintStrip;
        public uint Layer;
        public bool Make3DLines;
        public double LabelDistance;
        public bool BelowAbove;
        public double VerticalScale;
        public double HorizontalScale;
    }
    
    public enum ChartType
    {
        Graph   = 0,
        PrintStrip  = 1,
        Text,
        Min,
        Max,
    }

    public enum CountMethod
    {
        ByBoth = 0,
        ByEquation,
        ByBeginend
    }

    public enum GridType
    {
        Slope = 0,
        Elev,
        Equation,
        // The grid directions its callers also name.
        Unknown,
        Horizontal,
        Vertical
    }
}
