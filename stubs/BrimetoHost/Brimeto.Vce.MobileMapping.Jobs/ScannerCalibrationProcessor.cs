// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationProcessor of the host application's SDK: the calibration of a mission's scanners: a plain stand-in: the host's scanner calibration engine is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationProcessor : MobileMappingJobBase<ScannerCalibrationOptions>
    {
        public ScannerCalibrationProcessor(ScannerCalibrationOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("ScannerCalibrationProcessor: The host's scanner calibration engine is not here.");
        }

        /// <summary>The calibration's results (null until the engine gave some).</summary>
        public ScannerCalibrationResult Result { get; protected set; }

        /// <summary>Gives each calibrated scanner its computed refinement.</summary>
        public void ApplyJobResults()
        {
            if (Result == null)
                return;
            foreach (var pair in Result.CalibrationResults)
                pair.Key.RefinementMatrix = pair.Value.IncrementMatrix;
        }
    }
}
