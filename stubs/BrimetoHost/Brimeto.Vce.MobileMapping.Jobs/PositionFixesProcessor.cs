// Stand-in for Brimeto.Vce.MobileMapping.Jobs.PositionFixesProcessor of the host application's SDK: the generation of position fixes from a mission's data: a plain stand-in: the host's position fix generator is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class PositionFixesProcessor : MobileMappingJobBase<PositionFixesOptions>
    {
        public PositionFixesProcessor(PositionFixesOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("PositionFixesProcessor: The host's position fix generator is not here.");
        }
    }
}
