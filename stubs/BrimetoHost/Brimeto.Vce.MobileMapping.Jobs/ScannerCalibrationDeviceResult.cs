// Stand-in for a scanner's entry in the result of the host SDK's scanner calibration: its computed refinement, the overlap and RMS reached, and the RMS of each scanner pair.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationDeviceResult
    {
        /// <summary>The scanner's refinement the calibration computed.</summary>
        public Matrix4D IncrementMatrix { get; set; } = new Matrix4D();

        public double OverallOverlap { get; set; }

        public double OverallRmsInMeter { get; set; }

        public List<ScannerPairRms> ScannerCalibrationResultRms { get; } = new List<ScannerPairRms>();
    }
}
