// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationQualityCheckOptions of the host application's SDK: the options of the quality check of a scanner calibration.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationQualityCheckOptions
    {
    
        public ScannerCalibrationQualityCheckOptions()
        {
        }

        /// <summary>The check of the runs (the project is the first run's).</summary>
        public ScannerCalibrationQualityCheckOptions(System.Collections.Generic.IEnumerable<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2> runs)
        {
            Runs = runs == null ? new System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2>() : new System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2>(runs);
            Project = Runs.Count == 0 ? null : Brimeto.Vce.Core.Helper.GetHostProject(Runs[0]);
        }

        public System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2> Runs { get; } = new System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2>();

        public Brimeto.Vce.Interfaces.Client.IProject Project { get; }
    }
}
