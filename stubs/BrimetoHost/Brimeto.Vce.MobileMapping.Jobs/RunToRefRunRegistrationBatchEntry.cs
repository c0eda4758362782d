// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RunToRefRunRegistrationBatchEntry of the host application's SDK: one registration of a run to a reference run in a batch: its options, its state and the RMS values it found.
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RunToRefRunRegistrationBatchEntry : RunToRefRunRegistrationOptions
    {
        public JobStatus Status { get; set; } = JobStatus.Waiting;

        public string StatusMessage { get; set; }

        /// <summary>The RMS values the registration found (null until it ran).</summary>
        public RegistrationResultWithRmsStatistics Statistics { get; set; }

        public override string ToString() => RegistrationName;
    }
}
