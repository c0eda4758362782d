// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationQualityCheckResult of the host application's SDK: what the
// quality check of a scanner calibration found: the RMS values of the checked trajectory.
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationQualityCheckResult
    {
        public ScannerCalibrationQualityCheckResult(IContainRmsEntries rmsEntries)
        {
            RmsEntriesList = rmsEntries;
        }

        public IContainRmsEntries RmsEntriesList { get; }
    }
}
