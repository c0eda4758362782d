// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScanRecoveryProcessor of the host application's SDK: the recovery of unfinished scans: a plain stand-in: the host's scan generation engine is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanRecoveryProcessor : ScanProcessor
    {
        public ScanRecoveryProcessor(ScanRecoveryOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("ScanRecoveryProcessor: The host's scan generation engine is not here.");
        }
    }
}
