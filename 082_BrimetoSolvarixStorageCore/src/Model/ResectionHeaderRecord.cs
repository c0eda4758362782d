/*
 * Plain record for a resection result header: version, calculation type, validity and placement
 * flags, scale factor and orientation each paired with a standard deviation, a station coordinate
 * with its deviations, and an algorithm name. Both coordinates start null, unlike those in
 * RectangleBoxModel.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class ResectionHeaderRecord
    {
        public int Version { get; set; }
        public StationCalcs CalcType { get; set; }
        public bool CoordinateValid { get; set; }

        public bool FreeScale { get; set; }
        public bool IsPlacement { get; set; }
        public double TheOht { get; set; }
        public double ScaleFactor { get; set; }
        public double ScaleFactorSd { get; set; }
        public double Orientation { get; set; }
        public double OrientationSd { get; set; }
        public CoordinateModel Coordinate { get; set; }
        public CoordinateModel CoordinateSd { get; set; }
        public string AlgName { get; set; }
    }
}
