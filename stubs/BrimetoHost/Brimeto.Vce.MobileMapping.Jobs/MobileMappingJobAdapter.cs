// Stand-in for Brimeto.Vce.MobileMapping.Jobs.MobileMappingJobAdapter of the host application's SDK: the host's mobile mapping job runner: whether a job runs (the stand-in runs none unless told), and a job's preparation and run (the stand-in runs it on the caller's thread, one at a time).
namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class MobileMappingJobAdapter
    {
        /// <summary>The name of the job running, null when none runs.</summary>
        public static string RunningJob { get; set; }

        public static bool IsJobBusy(out string message)
        {
            message = RunningJob == null ? string.Empty : "The job " + RunningJob + " is running.";
            return RunningJob != null;
        }

        private readonly IMobileMappingJob job;

        public MobileMappingJobAdapter(IMobileMappingJob job, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            this.job = job;
            Project = project;
        }

        public Brimeto.Vce.Interfaces.Client.IProject Project { get; }

        /// <summary>False and the reason when there is no job or project, or another job runs.</summary>
        public bool PrepareJob(out string errorMessage)
        {
            errorMessage = string.Empty;
            if (job == null || Project == null)
            {
                errorMessage = "There is no job or no project.";
                return false;
            }
            return !IsJobBusy(out errorMessage);
        }

        /// <summary>Runs the job to its end.</summary>
        public void StartJob()
        {
            RunningJob = job.JobName;
            try
            {
                job.Run();
            }
            finally
            {
                RunningJob = null;
            }
        }

        /// <summary>Runs the job after those queued before it (the stand-in queues none: it runs it).</summary>
        public void EnqueueJob() => StartJob();

        /// <summary>Runs the job after those queued before it (the stand-in runs it); false and the reason when it can't start.</summary>
        public bool EnqueueJob(ref string errorMessage)
        {
            if (!PrepareJob(out errorMessage))
                return false;
            StartJob();
            return true;
        }
    }
}
