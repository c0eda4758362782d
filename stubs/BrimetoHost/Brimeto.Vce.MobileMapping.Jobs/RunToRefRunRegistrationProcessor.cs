// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RunToRefRunRegistrationProcessor of the host application's SDK: the registration of a run to a reference run: a plain stand-in: the host's run registration engine is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RunToRefRunRegistrationProcessor : MobileMappingJobBase<RunToRefRunRegistrationOptions>
    {
        public RunToRefRunRegistrationProcessor(RunToRefRunRegistrationOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("RunToRefRunRegistrationProcessor: The host's run registration engine is not here.");
        }

        /// <summary>The RMS values the registration found along the adjusted run (none while the engine has not run).</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.RegistrationResultWithRmsStatistics Result { get; } = new Brimeto.Vce.Data.MobileMapping.Traceability.RegistrationResultWithRmsStatistics();

        /// <summary>Puts the registered trajectory in the project; the engine made none, so there is nothing to put.</summary>
        public void ApplyResults()
        {
        }
    }
}
