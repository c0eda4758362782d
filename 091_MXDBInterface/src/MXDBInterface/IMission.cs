using System;
using System.Collections.Generic;
using MXDBInterfaces.Types;

namespace MXDBInterface
{
    //!< Interface representing a data acquisition session.
    /*!
     * A mission contains data of various types from a variety of hardware sensors
     */
   
    public interface IMission : IMxDbObject
    {
        /// <summary>
        /// Lists the kinds of capture data present, while CaptureDatas holds the instances.
        /// </summary>
        IEnumerable<Type> CaptureDataTypes { get; } //!< Different types of CaptureData presents in the mission
        IEnumerable<ICaptureData> CaptureDatas { get; } //!< Optional Properties related to different sensors.
        IEnumerable<Type> CaptureDeviceTypes { get; } //!< Different types of CaptureDevice presents in the mission
        IEnumerable<ICaptureDevice> CaptureDevices { get; } //!< Sensors related to collecting Mission data.
        DateTime MissionStartUTC { get; } //!< Beginning of a collection session. (UTC)
        DateTime MissionStopUTC { get; } //!< Stop of a collection session. (UTC)
        /// <summary>
        /// Needed to convert recorded times to UTC; a wrong value shifts every converted timestamp
        /// by whole seconds.
        /// </summary>
        double POSLeapSeconds { get; } //!< Number of leap seconds used to capture the mission.     
        IEnumerable<IRun> Runs { get; } //!< Collections of runs within a mission
        /// <summary>
        /// Typed subsets of the capture data, grouped by sensor kind for direct access.
        /// </summary>
        IEnumerable<ILaserData> LaserDatas { get; }
        IEnumerable<I360CameraData> PanoramicCameraDatas { get; }
        IEnumerable<ISingleSensorCameraData> ObliqueCameraDatas { get; }
        IEnumerable<IAidingSensor> AidingSensors { get; }
        Dictionary<string, string> SystemInformation { get; } //!< Information about the system that captured the mission
        /// <summary>
        /// Each entry pairs an error message with a numeric value.
        /// </summary>
        List<Tuple<string, long>> Errors { get; } //!< Errors encountered during the mission
    }
}
