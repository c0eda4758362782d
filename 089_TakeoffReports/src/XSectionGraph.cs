using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    public class XSectionGraph
    {
        public ISnapIn Alignment;
        public GType Type = GType.XY;
        public uint Layer;
        public bool Make3DLines;
        public double LabelDistance;
        public bool BelowAbove;
        public double VerticalScale;
        public double HorizontalScale;

        /// <summary>The plane a cross-section graph is drawn in (FAA: the FAA layout).</summary>
        public enum GType
        {
            XY = 0,
            XZ,
            YZ,
            FAA
        }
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
