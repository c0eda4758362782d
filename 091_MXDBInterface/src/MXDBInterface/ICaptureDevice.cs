using System.Collections.Generic;

namespace MXDBInterface
{
    /// <summary>
    /// Interface representing boresight devices taking data on a mission.
    /// </summary>
    public interface ICaptureDevice : IDevice
    {
        //!< The captures devices current mounting calibration data
        IEnumerable<CalibrationExternal> CalibrationExternals { get; set; }
        //!< The firmware version of the capture device
        string Version { get; }
    }
}
