// Stand-in for Brimeto.Vce.MobileMapping.Jobs.CameraCalibrationOptions of the host application's SDK: the options of the calibration of a mission's cameras.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class CameraCalibrationOptions
    {
    }
}
