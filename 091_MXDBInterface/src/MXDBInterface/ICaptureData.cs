using MXDbSharedCode.SharedCode.Time;
using System.Collections.Generic;
using MXDBInterfaces.Types;

namespace MXDBInterface
{
    //!< Interface representing Capture Data
    public interface ICaptureData : IMxDbObject
    {
       
        //!< Configuration or operation related to a specific runs of the mission.
        List<DeviceConfigurationByRun> Properties { get; set; }
        /// <summary>
        /// One timestamp is shared by every file in the capture data, not stored per file.
        /// </summary>
        TimeStamp TimeStamp { get; } //!< Time shared by all files. 
        ICaptureDevice CaptureDevice { get; }
        /// <summary>
        /// Typed on the base capture device, so device-specific files are reached through the file
        /// set's type lookups.
        /// </summary>
        ICaptureFileSet<ICaptureDevice> CaptureFileSet { get; } //!< Files containing Mission data for the device.

    }
}
