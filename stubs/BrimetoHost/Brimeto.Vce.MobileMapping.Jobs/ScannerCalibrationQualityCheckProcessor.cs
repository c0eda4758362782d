// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationQualityCheckProcessor of the host application's SDK: the quality check of a scanner calibration: a plain stand-in: the host's scanner calibration check is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationQualityCheckProcessor : MobileMappingJobBase<ScannerCalibrationQualityCheckOptions>
    {
        public ScannerCalibrationQualityCheckProcessor(ScannerCalibrationQualityCheckOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("ScannerCalibrationQualityCheckProcessor: The host's scanner calibration check is not here.");
        }
    
        /// <summary>What the check found (none until it has run).</summary>
        public ScannerCalibrationQualityCheckResult Result { get; protected set; }
    }
}
