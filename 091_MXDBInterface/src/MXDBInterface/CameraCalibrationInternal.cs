using System;
using System.Collections.Generic;
using MXDBInterfaces.Interfaces;

namespace MXDBInterface
{
    //!< This structure is used to hold data defining the internal calibration values of a camera used in a mission.
    public struct CameraCalibrationInternal : IMxDbObject
    {
        #region Public Properties

        //!< Unique ID value of the epoch for this calibration
        public Int64 Id { get; set; }

        //!< Name of calibration
        public string Name { get; set; }

        //!< Json format of calibration
        public string Json { get; set; }

        //!< Epoch of the calibration
        public DateTime TimeStamp { get; set; }

        //!< Arbitrary description of the calibration set. The Mx_CreateCalibrationExternal defines a minimum 400 character maximum length for this field. Typically, the control program appends to this field, adding text about changes that have been made to the calibration, perhaps with a date stamp. The Description is also mined by the central hub to correlate missions to calibration sets. Therefore, it is important to make sure that any change in calibration that is first established in a control program to be used in operational processing have enough descriptive text to allow identification by the mission mining process in the central hub. 
        public string Description { get; set; }

        //!< Focal length of the camera lens in pixels
        public double FocalInPixel { get; set; }

        //!< Measurement of the CCD width of the camera
        public double CcdWidthInPixel { get; set; }

        //!< Measurement of the CCD height of the camera
        public double CcdHeightInPixel { get; set; }

        //!< x-coordinate of the camera optical center
        public double CxInPixel { get; set; }

        //!< y-coordinate of the camera optical center
        public double CyInPixel { get; set; }

        //!< Camera radial distortion values from central optical center
        public IEnumerable<double> Distortion { get; set; }
     
        //!< Internal Camera Calibration values
        public MxdbCameraCalibrationInternalValues CameraCalibrationInternalValues { get; set; }
        #endregion
    }
}
