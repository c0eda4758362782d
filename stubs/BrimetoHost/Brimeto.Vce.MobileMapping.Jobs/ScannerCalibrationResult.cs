// Stand-in for the result of Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationProcessor of the host application's SDK: the calibration computed for each scanner.
using System.Collections.Generic;
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationResult
    {
        public Dictionary<MobileMappingCaptureDevice, ScannerCalibrationDeviceResult> CalibrationResults { get; } = new Dictionary<MobileMappingCaptureDevice, ScannerCalibrationDeviceResult>();
    }
}
