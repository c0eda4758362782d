// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScanProcessor of the host application's SDK: the generation of point cloud scans from a mission's scanner data: a plain stand-in: the host's scan generation engine is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanProcessor : MobileMappingJobBase<ScanProcessorOptions>
    {
        public ScanProcessor(ScanProcessorOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("ScanProcessor: The host's scan generation engine is not here.");
        }

        /// <summary>What the generation wrote to its log.</summary>
        public ScanProcessorResult Result { get; } = new ScanProcessorResult();
    }
}
