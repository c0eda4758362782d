// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationOptions of the host application's SDK: the options of the calibration of a mission's scanners.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationOptions
    {
    }
}
