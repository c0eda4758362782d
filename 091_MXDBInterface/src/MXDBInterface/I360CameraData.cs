using System.Collections.Generic;
using MXDbSharedCode.SharedCode.Time;

namespace MXDBInterface
{
    //!< Interface representing the data captured by a panoramic (360) camera device.
    public interface I360CameraData : ICameraData
    {
        double Frequency { get; } //!< Capture frequency of the camera
        IEnumerable<TimeStamp> TimeStamps { get; } //!< Event time of each captured image
    }
}
