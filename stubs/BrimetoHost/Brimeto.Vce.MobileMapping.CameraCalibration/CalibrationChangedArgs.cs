// Stand-in for Brimeto.Vce.MobileMapping.CameraCalibration.CalibrationChangedArgs of the host application's SDK: the
// calibration a device now has.
using System;

namespace Brimeto.Vce.MobileMapping.CameraCalibration
{
    public class CalibrationChangedArgs : EventArgs
    {
        public CalibrationChangedArgs(CalibrationValues calibration)
        {
            Calibration = calibration;
        }

        public CalibrationValues Calibration { get; }
    }
}
