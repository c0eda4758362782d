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
    }
}
