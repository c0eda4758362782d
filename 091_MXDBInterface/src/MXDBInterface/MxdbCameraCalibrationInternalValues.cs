using System.Collections.Generic;

namespace MXDBInterface
{
    //!< The internal calibration parameters of a camera, by parameter name, as the mission database stores them.
    public class MxdbCameraCalibrationInternalValues : Dictionary<string, object>
    {
    }
}
