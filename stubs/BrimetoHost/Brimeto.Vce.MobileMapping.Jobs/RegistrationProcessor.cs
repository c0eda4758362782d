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

        /// <summary>The targets as the registration adjusted them (none while the engine has not run).</summary>
        public Brimeto.Vce.Data.MobileMapping.Registration.IContainAdjustedTargets Result { get; private set; }

        /// <summary>Keeps the registration's trajectory in the mission; the engine made none, so there is nothing to keep.</summary>
        public void ApplyJob()
        {
        }
    }
}
