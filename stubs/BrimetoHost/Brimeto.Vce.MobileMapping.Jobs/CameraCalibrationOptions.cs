// Stand-in for Brimeto.Vce.MobileMapping.Jobs.CameraCalibrationOptions of the host application's SDK: the options of the calibration of a mission's cameras.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class CameraCalibrationOptions
    {
    
        /// <summary>The camera to calibrate, the run whose pictures it uses, the run's number of stations and the one shown.</summary>
        public Brimeto.Vce.Data.MobileMapping.MobileMappingCaptureDevice Camera { get; set; }
        public Brimeto.Vce.Data.MobileMapping.MobileMappingRun2 Run { get; set; }
        public int NumberOfStations { get; set; }
        public int StationIndex { get; set; }
    }
}
