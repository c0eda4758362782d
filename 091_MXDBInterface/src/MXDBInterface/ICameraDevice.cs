using System.Collections.Generic;

namespace MXDBInterface
{
    /// <summary>
    /// Interface representing Camera Devices used in data acquisition.
    /// </summary>
    public interface ICameraDevice : ICaptureDevice
    {
        /// <summary>
        /// A camera can hold several internal calibrations, one per calibration epoch.
        /// </summary>
        IEnumerable<CameraCalibrationInternal>  CameraCalibrationInternals { get; set; }    //!< Internal calibration of the camera
    }
}
