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

        /// <summary>The graph planes OneXSection and XChart compare Type with (FAA: the FAA layout), as chart types.</summary>
        public static class GType
        {
            public const ChartType XY = ChartType.XY;
            public const ChartType XZ = ChartType.XZ;
            public const ChartType YZ = ChartType.YZ;
            public const ChartType FAA = ChartType.FAA;
        }
    }
    
    public enum ChartType
    {
        Graph   = 0,
        PrintStrip  = 1,
        Text,
        Min,
        Max,
        // The graph planes its callers also name (XSectionGraph.GType).
        XY,
        XZ,
        YZ,
        FAA,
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
