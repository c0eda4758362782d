// Stand-in for Brimeto.Vce.Data.GNSSData.ProcessingResults.GNSSBaselineProcessResult of the host application's SDK: a processed baseline with its
// end points (local latitude/longitude/height and grid) and the covariance of its geocentric components.
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Data.GNSSData.ProcessingResults
{
    public class GNSSBaselineProcessResult : ProcessPosResult
    {
        public ICoordinate StartPoint_LocalLLh { get; set; }
        public ICoordinate StartPoint_NEElev { get; set; }
        public ICoordinate EndPoint_NEElev { get; set; }
        /// <summary>Covariance of DeltaX, DeltaY, DeltaZ (square meters).</summary>
        public SymmetricMatrix Covariance { get; set; }
    }
}
