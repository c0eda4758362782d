// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RegistrationProcessor of the host application's SDK: the registration of a mission's scans: a plain stand-in: the host's scan registration engine is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RegistrationProcessor : MobileMappingJobBase<RegistrationOptions>
    {
        public RegistrationProcessor(RegistrationOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("RegistrationProcessor: The host's scan registration engine is not here.");
        }
    }
}
