// Stand-in for Brimeto.Vce.MobileMapping.CameraCalibration.DeviceCalibrationController of the host application's SDK: reads and
// changes a capture device's calibration as boresight angles. The angles are those of the device's refinement seen from its
// installation's axes (as the calibration helper reads them: B = I⁻¹·R·I = Rz(heading)·Ry(pitch)·Rx(roll)); applying angles
// sets the refinement R = I·B·I⁻¹, has the device's photo stations drawn again and tells the listeners.
using System;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.MobileMapping.CameraCalibration
{
    public class DeviceCalibrationController : IDeviceCalibrationController
    {
        private readonly MobileMappingCaptureDevice device;

        public DeviceCalibrationController(MobileMappingCaptureDevice device)
        {
            this.device = device;
        }

        public string DeviceName => device.Name;

        public event EventHandler<CalibrationChangedArgs> CalibrationChanged;

        public CalibrationValues GetCalibrationValues()
        {
            double pitch = 0, roll = 0, heading = 0;
            Brimeto.Vce.MobileMapping.Jobs.CalibrationHelper.MxdbToTridbPlanarBoresight(device.InstallationMatrix, device.RefinementMatrix, ref pitch, ref roll, ref heading);
            return new CalibrationValues(CalibrationValues.CalibrationValueType.Manual, roll, pitch, heading, device.Name, device.CalibrationTimestamp);
        }

        public void ApplyCalibrationValues(CalibrationValues values)
        {
            double cr = Math.Cos(values.Roll), sr = Math.Sin(values.Roll);
            double cp = Math.Cos(values.Pitch), sp = Math.Sin(values.Pitch);
            double cy = Math.Cos(values.Heading), sy = Math.Sin(values.Heading);
            var boresight = new Matrix4D();
            boresight[0, 0] = cy * cp; boresight[0, 1] = cy * sp * sr - sy * cr; boresight[0, 2] = cy * sp * cr + sy * sr;
            boresight[1, 0] = sy * cp; boresight[1, 1] = sy * sp * sr + cy * cr; boresight[1, 2] = sy * sp * cr - cy * sr;
            boresight[2, 0] = -sp; boresight[2, 1] = cp * sr; boresight[2, 2] = cp * cr;
            device.RefinementMatrix = device.InstallationMatrix * boresight * Matrix4D.Inverse(device.InstallationMatrix);
            device.UpdateDeviceRdPhotoStationsCalibration();
            CalibrationChanged?.Invoke(this, new CalibrationChangedArgs(GetCalibrationValues()));
        }

        public void Dispose()
        {
        }
    }
}
