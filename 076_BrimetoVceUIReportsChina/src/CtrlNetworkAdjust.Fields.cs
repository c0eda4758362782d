namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlNetworkAdjust
    {
        // Members the class's files read and no file declares: its property page, and the values LoadData (CtrlNetworkAdjust.LoadData.cs)
        // keeps besides its tables (the instrument constants, the reliability totals and means, the point with the largest
        // position error, the weakest baseline and the count of control point lines), with the multiple of a baseline's sigma
        // its residual tolerance is taken at.
        private ReportProperty reportProperty;

        private const double CN_A = 6.0;

        private double m_constA;
        private double m_constB;
        private double minPPM;

        private double reliabilityTotalVectorX;
        private double reliabilityTotalVectorY;
        private double reliabilityTotalVectorZ;
        private double reliabilityTotal;
        private double reliabilityAvgX;
        private double reliabilityAvgY;
        private double reliabilityAvgZ;
        private double reliabilityAvg;

        private double maxStdDev;
        private uint m_SerialNumber;
        private string m_PointName = string.Empty;
        private double m_Northing;
        private double m_Easting;
        private double m_Elevation;
        private double m_NorthingStandardDeviation;
        private double m_EastingStandardDeviation;
        private double m_ElevationStdDev;
        private int m_pointCount;

        private string m_groupName = string.Empty;
        private string m_fromName = string.Empty;
        private string m_toName = string.Empty;
        private double m_errPPM;
        private double m_length;
        private string m_mss = string.Empty;
    }
}
