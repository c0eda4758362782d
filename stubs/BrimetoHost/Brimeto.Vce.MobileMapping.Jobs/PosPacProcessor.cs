// Stand-in for Brimeto.Vce.MobileMapping.Jobs.PosPacProcessor of the host application's SDK: the trajectory computation by the POSPac program: a plain stand-in: the POSPac program the host runs is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class PosPacProcessor : MobileMappingJobBase<PosPacOptions>
    {
        public PosPacProcessor(PosPacOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("PosPacProcessor: The POSPac program the host runs is not here.");
        }
    }
}
