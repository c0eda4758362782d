// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationQualityCheckOptions of the host application's SDK: the options of the quality check of a scanner calibration.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationQualityCheckOptions
    {
    }
}
