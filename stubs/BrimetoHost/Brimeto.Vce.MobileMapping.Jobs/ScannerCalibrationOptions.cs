// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationOptions of the host application's SDK: the options of the calibration of a mission's scanners.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationOptions
    {

        /// <summary>The runs whose scanners are calibrated.</summary>
        public System.Collections.Generic.IEnumerable<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2> Runs { get; set; }

        /// <summary>The project of the first run (null without runs).</summary>
        public Brimeto.Vce.Core.Components.Project Project
        {
            get
            {
                foreach (var run in Runs ?? new Brimeto.Vce.Data.MobileMapping.MobileMappingRun2[0])
                    return Brimeto.Vce.Core.Helper.GetHostProject(run);
                return null;
            }
        }
    }
}
