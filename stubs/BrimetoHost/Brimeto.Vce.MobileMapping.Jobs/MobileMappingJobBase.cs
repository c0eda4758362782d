// Stand-in for Brimeto.Vce.MobileMapping.Jobs.MobileMappingJobBase<TOptions> of the host application's SDK: the common part of the mobile mapping jobs: their options, the client's callbacks and the run from start to end (an error ends the job failed and goes to DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public abstract class MobileMappingJobBase<TOptions> : IMobileMappingJob
    {
        protected MobileMappingJobBase(TOptions options)
        {
            Options = options;
        }

        public TOptions Options { get; }

        public virtual string JobName => GetType().Name;

        public JobStatus Status { get; protected set; } = JobStatus.Waiting;

        public Action<IMobileMappingJob, string> DisplayError { get; set; }
        public Action<IMobileMappingJob> JobCompleted { get; set; }
        public Action<IMobileMappingJob> NotifyJobFinished { get; set; }
        public Action JobCanceled { get; set; }
        public ISafelyNotifyClient SafelyNotifyClient { get; set; }
        public bool RunJobInTransactionScope { get; set; }
        public bool SilentMode { get; set; }

        /// <summary>Runs an action on the client's UI thread (at once when the client gives no way).</summary>
        public Action<Action> UiThreadAction { get; set; }

        /// <summary>Asked to save the project before the job changes it.</summary>
        public Action SaveProjectAction { get; set; }

        public void Run()
        {
            Status = JobStatus.Running;
            SafelyNotifyClient?.SuspendClientRefresh();
            try
            {
                Execute();
                if (Status == JobStatus.Cancelling)
                {
                    Status = JobStatus.Cancelled;
                    JobCanceled?.Invoke();
                }
                else
                {
                    Status = JobStatus.Completed;
                }
            }
            catch (Exception e) when (e is NotSupportedException || e is InvalidOperationException || e is System.IO.IOException)
            {
                Status = JobStatus.Failed;
                DisplayError?.Invoke(this, e.Message);
            }
            finally
            {
                SafelyNotifyClient?.ResumeClientRefresh();
                NotifyJobFinished?.Invoke(this);
            }
            JobCompleted?.Invoke(this);
        }

        public void CancelJob()
        {
            if (Status == JobStatus.Running || Status == JobStatus.Waiting)
                Status = JobStatus.Cancelling;
        }

        /// <summary>Forgets what the job computed and did not apply yet.</summary>
        public virtual void DiscardResults()
        {
        }

        /// <summary>The job's own work.</summary>
        protected abstract void Execute();

        /// <summary>Asked whether to go on when the options' check gives a warning (the job stops on false).</summary>
        public System.Func<JobOptionsValidationResult, bool> OptionsValidationWarningHandler { get; set; }

        /// <summary>What kind of job it is: its name.</summary>
        public virtual string JobTypeDescription => JobName;
    }
}
