// Stand-in for Brimeto.Vce.MobileMapping.Jobs.MobileMappingJobAdapter of the host application's SDK: the host's mobile mapping job runner: whether a job runs (the stand-in runs none unless told).
namespace Brimeto.Vce.MobileMapping.Jobs
{
    public static class MobileMappingJobAdapter
    {
        /// <summary>The name of the job running, null when none runs.</summary>
        public static string RunningJob { get; set; }

        public static bool IsJobBusy(out string message)
        {
            message = RunningJob == null ? string.Empty : "The job " + RunningJob + " is running.";
            return RunningJob != null;
        }
    }
}
