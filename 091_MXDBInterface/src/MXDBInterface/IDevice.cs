using System.Collections.Generic;

namespace MXDBInterface
{
    //!< Interface representing Base class for devices in data acquisition.
    public interface IDevice : IMxDbObject
    {
        string Brand { get; } //!< Brand of the device
        string Model { get; } //!< Model of the device
        /// <summary>
        /// Device-wide settings; per-run settings live in DeviceConfigurationByRun on the capture
        /// data.
        /// </summary>
        Dictionary<string,string> Properties { get; } //!< Configuration or operation related to the device.
        /// <summary>
        /// Used to align this device's timestamps with the rest of the mission.
        /// </summary>
        double TimeOffset { get; } //!< Time offset of the device (See Data Acquisition Timestamp documentation)
    }
}
