// Stand-in for Brimeto.Vce.MobileMapping.Jobs.JobStatus of the host application's SDK: the state of a mobile mapping job.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public enum JobStatus
    {
        Waiting,
        Running,
        Paused,
        Cancelling,
        Cancelled,
        Completed,
        Failed,
        /// <summary>Stopped by the system (not by the user).</summary>
        Aborted,
        /// <summary>The name another version gives Completed.</summary>
        JobCompleted = Completed,
    }
}
