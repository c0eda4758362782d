// Stand-in for Brimeto.Vce.MobileMapping.CameraCalibration.IDeviceCalibrationController of the host application's SDK:
// reads and changes one capture device's calibration, and tells when it changed.
using System;

namespace Brimeto.Vce.MobileMapping.CameraCalibration
{
    public interface IDeviceCalibrationController : IDisposable
    {
        string DeviceName { get; }

        CalibrationValues GetCalibrationValues();

        void ApplyCalibrationValues(CalibrationValues values);

        event EventHandler<CalibrationChangedArgs> CalibrationChanged;
    }
}
