// Stand-in for Brimeto.Vce.MobileMapping.Jobs.MobileMappingJobBatchManager of the host application's SDK: runs a batch's registrations one
// after another (on the caller's thread), telling each state change and each failure; a cancelled batch starts no further job.
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class MobileMappingJobBatchManager
    {
        private readonly RunToRunRegistrationBatchOptions options;

        public MobileMappingJobBatchManager(RunToRunRegistrationBatchOptions options)
        {
            this.options = options;
        }

        public JobStatus Status { get; private set; } = JobStatus.Waiting;

        public event EventHandler<MobileMappingJobBatchStatusChangedEventArgs> OnError;

        public event EventHandler<MobileMappingJobBatchStatusChangedEventArgs> OnUpdate;

        public void StartBatch()
        {
            Status = JobStatus.Running;
            foreach (var entry in options.BatchEntries.ToArray())
            {
                if (Status == JobStatus.Cancelling)
                    break;
                entry.UpdateScans = options.UpdateScans;
                entry.ShowCuttingPlaneView = options.ShowCuttingPlaneView;
                var job = new RunToRefRunRegistrationProcessor(entry) { SafelyNotifyClient = options.SafelyNotifyClient };
                string error = null;
                job.DisplayError = (j, message) => error = message;
                job.Run();
                entry.Status = job.Status;
                entry.Statistics = job.Result;
                OnUpdate?.Invoke(this, new MobileMappingJobBatchStatusChangedEventArgs(job, null));
                if (error != null)
                    OnError?.Invoke(this, new MobileMappingJobBatchStatusChangedEventArgs(job, error));
            }
            Status = Status == JobStatus.Cancelling ? JobStatus.Cancelled : JobStatus.Completed;
        }

        public void CancelBatch()
        {
            if (Status == JobStatus.Running || Status == JobStatus.Waiting)
                Status = JobStatus.Cancelling;
        }
    }
}
