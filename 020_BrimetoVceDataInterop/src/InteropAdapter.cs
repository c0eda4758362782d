/*
 * Tracks an external interop job only through marker files in WorkingFolder and the id of the
 * worker process. The EPM calls PollJob over and over, and it works out the next status from those
 * files. Every status change goes through ChangeStatus, which stores the status and raises
 * StatusChanged. Cancelling, discarding and polling all report through that same path. Dispose
 * deletes the whole working folder, so any results in it must be used before the adapter is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Brimeto.Vce.Epm.Adapter;

namespace Brimeto.Vce.Data.Interop
{
    /// <summary>
    /// The class the EPM will requid and uses to delegate public interop requests.
    /// </summary>
    [Serializable]
    public class InteropAdapter :
        IJobAdapter,
        IPassive,
        IPostProcessing,
        IJobCancel,
        IViewButtonLabels,
        IJobErrorLog,
        IDisposable
    {
        /// <summary>
        /// Stays Guid.Empty until a caller assigns an id.
        /// </summary>
        public Guid JobId { get; set; } = Guid.Empty;

        public string StartedTime { get; set; }
        public int ProcessId { get; set; }
        public string WorkingFolder { get; set; }
        public string OutputFile { get; set; }

        public JobStatus InteropStatus { get; set; }
        public Lifetime Lifetime { get { return Lifetime.Transient; } }
        public JobStatus Status { get { return InteropStatus; } }

        /// <summary>
        /// Check the job's result files and process to update its status.
        /// </summary>
        void IPassive.PollJob()
        {
            // Only a running job is checked, so once the status is terminal, polling changes
            // nothing.
            if (InteropStatus == JobStatus.Running)
            {
                JobStatus status = JobStatus.Running;
                // The order of checks sets priority: if both output.zip and exception.log exist,
                // the job counts as Successful, and cancel.log counts only when neither of the
                // other files exists.
                if (File.Exists(Path.Combine(WorkingFolder, "output.zip")))
                {
                    status = JobStatus.Successful;
                }
                else if (File.Exists(Path.Combine(WorkingFolder, "exception.log")))
                {
                    status = JobStatus.Failed;
                }
                else if (File.Exists(Path.Combine(WorkingFolder, "cancel.log")))
                {
                    status = JobStatus.Cancelled;
                }

                if (status == JobStatus.Running)
                {
                    try
                    {
                        // GetProcessById throws ArgumentException when no process with that id is
                        // running. A worker that exited without leaving a marker file is therefore
                        // marked Failed.
                        Process.GetProcessById(ProcessId);
                    }
                    catch (ArgumentException)
                    {
                        status = JobStatus.Failed;
                    }
                }

                // This runs even when the status is still Running, so handlers get an event on
                // every poll of a running job.
                ChangeStatus(status, null, false);
            }
        }

        uint IPassive.SuggestedPollingInterval
        {
            get
            {
                return 10;
            }
        }

        private EventHandler<JobStatusChangedEventArgs> statusChangedHandlers;

        public event EventHandler<JobStatusChangedEventArgs> StatusChanged
        {
            add
            {
                // The explicit accessors combine handlers into the private delegate that
                // ChangeStatus invokes.
                statusChangedHandlers = (EventHandler<JobStatusChangedEventArgs>)System.Delegate.Combine(statusChangedHandlers, value);
            }
            remove
            {
                statusChangedHandlers = (EventHandler<JobStatusChangedEventArgs>)System.Delegate.Remove(statusChangedHandlers, value);
            }
        }

        void IJobCancel.CancelJob()
        {
            // Only the reported status changes here; no cancel.log is written and the worker
            // process is not stopped.
            ChangeStatus(JobStatus.Cancelled, null, true);
        }

        IDictionary<StatusButtonIdentifier, string> IViewButtonLabels.ButtonLabels
        {
            get
            {
                // A new dictionary is built on each access, so a caller's changes to it never
                // carry over to the next read.
                return new Dictionary<StatusButtonIdentifier, string>
                {
                    {StatusButtonIdentifier.Cancel,StrongStringTable.StatusButton_Cancel},
                    {StatusButtonIdentifier.ShowLog,StrongStringTable.StatusButton_ShowLog},
                    {StatusButtonIdentifier.OpenFile,StrongStringTable.StatusButton_OpenFile},
                    {StatusButtonIdentifier.Finish,StrongStringTable.StatusButton_Finish},
                };
            }
        }

        string IJobErrorLog.WriteLogFile()
        {
            // Only the path of exception.log is returned; nothing is written to it here.
            return System.IO.Path.Combine(WorkingFolder, "exception.log");
        }

        void IJobErrorLog.ShowLog()
        {
            // The log is opened with whatever program the shell associates with .log files.
            Process.Start(Path.Combine(WorkingFolder,"exception.log"));
        }

        void IPostProcessing.IncorporateResults()
        {
            // OutputFile must already be set to a path the shell can open, or this call throws.
            Process.Start(OutputFile);
        }

        void IPostProcessing.DiscardResults()
        {
            ChangeStatus(JobStatus.DiscardResults, null, false);
        }

        void IPostProcessing.DownloadResults()
        {
            throw new NotSupportedException();
        }

        private void ChangeStatus(JobStatus status, Exception error, bool cancelled)
        {
            InteropStatus = status;
            if(statusChangedHandlers!=null)
            {
               // The final argument is always null, and cancelled is true only when the call comes
               // from CancelJob.
               JobStatusChangedEventArgs ev = new JobStatusChangedEventArgs(status, error, cancelled, null);
               statusChangedHandlers(this, ev);
            }
        }
       
      

        #region IDisposable Support

        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            // The flag stops a second Dispose from trying the deletion again. The disposing
            // argument is not used, so the folder is deleted either way.
            if (!disposedValue)
            {
                if (Directory.Exists(WorkingFolder))
                {
                    // The delete is recursive, so marker files, logs and any output inside
                    // WorkingFolder are all removed.
                    Directory.Delete(WorkingFolder, true);
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);

        }
        #endregion
    }
}
