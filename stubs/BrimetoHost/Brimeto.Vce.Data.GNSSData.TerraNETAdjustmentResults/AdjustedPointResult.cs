// Stand-in for Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.AdjustedPointResult of the host application's SDK: the adjusted
// position of one point of the network adjustment (local latitude, longitude and ellipsoid height), its covariance in north, east
// and height (square meters) and which of its coordinates were held fixed.
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults
{
    public class AdjustedPointResult
    {
        public string PointID { get; set; }
        public uint PointSerialNumber { get; set; }
        public bool HasHorizontal { get; set; }
        public bool HasEllipsHeight { get; set; }
        public IResultCoordinate CoordinateLocalLLhe { get; set; }
        public SymmetricMatrix AdjustedCovarianceNEhe { get; set; }
        public bool m_fixedElevation;
        public bool m_fixedGridHorizontal;
        public bool m_fixedGlobalHeight;
        public bool m_fixedGlobalHorizontal;
        public bool m_fixedLocalHeight;
        public bool m_fixedLocalHorizontal;

        /// <summary>The point's local height, latitude and longitude before the adjustment (meters, radians).</summary>
        public double[] m_OriginalLocalLLHe = new double[3];
        /// <summary>The adjusted grid north and east.</summary>
        public IResultCoordinate CoordinateGridNE { get; set; }
        public bool HasElevation { get; set; }
        /// <summary>The standard deviations in north and east (meters, one sigma), from the covariance.</summary>
        public double NorthingStandardDeviation => AdjustedCovarianceNEhe == null ? 0.0 : System.Math.Sqrt(AdjustedCovarianceNEhe[0, 0]);
        public double EastingStandardDeviation => AdjustedCovarianceNEhe == null ? 0.0 : System.Math.Sqrt(AdjustedCovarianceNEhe[1, 1]);

        /// <summary>The horizontal error ellipse (one sigma) of the north/east covariance: its semi-major and semi-minor axes
        /// (meters), the azimuth of the major axis (radians from north) and the scale of the axes to the next two outputs (1).</summary>
        public void ErrorEllipse(out double semiMajor, out double semiMinor, out double azimuth, out double scale, out double scale2)
        {
            double snn = AdjustedCovarianceNEhe[0, 0], see = AdjustedCovarianceNEhe[1, 1], sne = AdjustedCovarianceNEhe[0, 1];
            double root = System.Math.Sqrt((snn - see) * (snn - see) / 4 + sne * sne);
            semiMajor = System.Math.Sqrt((snn + see) / 2 + root);
            semiMinor = System.Math.Sqrt(System.Math.Max(0.0, (snn + see) / 2 - root));
            azimuth = 0.5 * System.Math.Atan2(2 * sne, snn - see);
            scale = scale2 = 1.0;
        }
    }
}
