using System;
using MXDBInterfaces.Interfaces;

namespace MXDBInterface
{
    //!< This structure is used to hold data defining the position and orientation of a device within a larger platform or mission. It is typically stored in a device table associated with a specific sensor.
    public struct CalibrationExternal : IMxDbObject
    {
        #region Public Properties

        //!< Unique ID value of the epoch for this calibration
        public Int64 Id { get; internal set; }
        
        //!< Epoch of the calibration
        public string Name { get; internal set; }

        //!< Date/time of the calibration information. For those calibration epochs for which there are multiple values for a time span (e.g., pitch may change over different phases of a mission), the TimeStamp should be the start time of the time range for the valid epoch. 
        public DateTime TimeStamp { get; set; }

        //!< Arbitrary description of the calibration set. The Mx_CreateCalibrationExternal defines a minimum 400 character maximum length for this field. Typically, the control program appends to this field, adding text about changes that have been made to the calibration, perhaps with a date stamp. The Description is also mined by the central hub to correlate missions to calibration sets. Therefore, it is important to make sure that any change in calibration that is first established in a control program to be used in operational processing have enough descriptive text to allow identification by the mission mining process in the central hub. 
        public string Description { get; set; }

        //!< This is the rigid body 6-DOF mounting matrix of the device. This mounting matrix conveys the pitch, roll, heading geometry between the body frame and the local level frame. Or, if there is no local level frame between a device that is part of the main body frame and the body frame of the mission, the orientation to the body frame. The InstallationMatrix is of size 3x3. The MXDBAPI adds row and column lengths to the matrix automatically.
        public double[] InstallationMatrix { get; set; }

        //!<  This matrix contains 6-DOF refinement corrections to be added to the InstallationMatrix during primary data processing. The RefinementMatrix is of size 3x3. The MXDBAPI adds row and column lengths to the matrix automatically.  The data needs to be in the PROJECTED coordinate system for the mission in use.
        public double[] RefinementMatrix { get; set; }

        //!< This is the version string for the calibration epoch
        public string Version { get; set; }
        #endregion
    }
}
