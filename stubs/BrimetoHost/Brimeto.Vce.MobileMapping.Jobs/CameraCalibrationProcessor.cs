// Stand-in for Brimeto.Vce.MobileMapping.Jobs.CameraCalibrationProcessor of the host application's SDK: the calibration of a mission's cameras: a plain stand-in: the host's camera calibration engine is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class CameraCalibrationProcessor : MobileMappingJobBase<CameraCalibrationOptions>
    {
        public CameraCalibrationProcessor(CameraCalibrationOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("CameraCalibrationProcessor: The host's camera calibration engine is not here.");
        }
    
        /// <summary>The refinement the calibration found (none until it has run).</summary>
        public Brimeto.Vce.Geometry.Matrix4D Result { get; protected set; }
    }
}
