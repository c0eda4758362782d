/*
 * Per-station calibration status for serialization: the station code, processing states of the
 * order and station calibrations, an optional result count and the approval state.
 */
using System;
using System.Runtime.Serialization;

namespace Brimeto.IS.PPx
{
    [Serializable]
    [DataContract]
    public class CalibrationStatus
    {
        [DataMember]
        public string StationCode { get; set; }

        [DataMember]
        public CalibrationProcessingState OrderCalibrationProcessingState { get; set; }

        [DataMember]
        public CalibrationProcessingState StationCalibrationProcessingState { get; set; }

        /// <summary>
        /// Nullable, so an absent count can be told apart from zero.
        /// </summary>
        [DataMember]
        public int? NumberOfSingleResultsInStationCalibration { get; set; }

        [DataMember]
        public CalibrationApprovalState StationCalibrationApprovalState { get; set; }
    }
}
