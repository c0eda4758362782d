/*
 * Registers a remote batch-processing execution with the process monitor and tracks it through a
 * serializable adapter that polls an external service. Add builds a ProcessBatchAdapter in the
 * Queued state, registers it with ProcessMonitor.TheMonitor to get a job id, and polls once
 * straight away. While the adapter stays Queued, PollJob fetches the execution by PublishId and
 * maps the service's ActionStatus onto a JobStatus, a progress value and a step description. Every
 * status and description change goes through ChangeStatus, which raises the step and status
 * events. After completion, the stored execution output lets IncorporateResults open a report and
 * ChangeStatusForFinishedState summarise the outcome before the job becomes Inactive.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Brimeto.ExternalService.API.Client;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Epm.Adapter;
using Brimeto.Vce.Epm.Monitor;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.BatchProcessing;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.BatchProcessing
{
	/// <summary>
	/// Contains all the available process batch that could run in background and could be monitor in the Manage Processes window. 
	/// </summary>
	public class ProcessBatchMonitor
	{		
		#region Methods

		/// <summary>
		/// Creates an adapter for batch process and starts a new monitored job for it. 
		/// </summary>
		public Guid Add(Project project, int publishId, string name = null, string projectName = null)
		{
			// The adapter must start as Queued, because PollJob only contacts the service while
			// the status is Queued.
			var adapter = new ProcessBatchAdapter
			{
				StartTime = DateTime.Now,
				Status = JobStatus.Queued,
				PublishId = publishId
			};

			// When no name is given, the formatted project label is followed by the start time and
			// the short date, separated by spaces. A null projectName fills the format placeholder
			// with an empty string.
			adapter.JobName = name ?? string.Format(StrongTable.BatchProcessing_Adapter_JobName, projectName) + " " +
				adapter.StartTime.ToShortTimeString() + " " + adapter.StartTime.ToShortDateString();

            // JobId has to be assigned before the first poll, because ChangeStatus uses it to
            // remove the process from MonitorBatchProcess once the status leaves Queued.
            adapter.JobId = ProcessMonitor.TheMonitor.AddMonitoredJob(adapter, adapter.JobName, project.Guid);
			// An immediate poll shows the first queue or progress description without waiting for
			// the monitor's first poll.
			adapter.PollJob();
            return adapter.JobId;
		}
		#endregion Methods

        #region adapter
        /// <summary>
        /// The API client factory is excluded from serialization, and the lazy getter below creates
        /// a new one after the adapter is deserialized.
        /// </summary>
        [Serializable]
        public class ProcessBatchAdapter : IJobAdapter, IPassive, IJobHasProgress, IJobCancel, IJobHasSteps, IPostProcessing, IViewButtonLabels, IDisposable
        {
            /// <summary>
            /// Id of the job registered in the process monitor.
            /// </summary>
            public Guid JobId { get; set; } = Guid.Empty;

            /// <summary>
            /// The task id associated to the batch process.
            /// </summary>
            internal int PublishId { get; set; } = -1;

            /// <summary>
            /// The name of the job that is being run.
            /// </summary>
            internal string JobName { get; set; }

            /// <summary>
            /// The time when job was started.
            /// </summary>
            internal DateTime StartTime { get; set; }

            [NonSerialized]
            private BrimetoExternalServiceClientFactory _apiClientFactory;

            private BrimetoExternalServiceClientFactory apiClientFactory
            {
                get
                {
                    // The factory is created on first use and then reused, so the CreateClient
                    // calls in PollJob and CancelJob share one factory per adapter instance.
                    return _apiClientFactory ?? (_apiClientFactory = new BrimetoExternalServiceClientFactory());
                }
            }

            /// <summary>
            /// Lifetime of the job.
            /// </summary>
            public Lifetime Lifetime => Lifetime.Project;

            /// <summary>
            /// Current status of the job.
            /// </summary>
            public JobStatus Status { get; set; }

            /// <summary>
            /// This is set only when the service reports Complete, and stays null otherwise.
            /// IncorporateResults reads it to find a report, and GetOuputStatus reads it to
            /// classify the outcome.
            /// </summary>
            private Dictionary<string, object> _executionOutput;

            /// <summary>
            /// Occurs when status has changed.
            /// </summary>
            public event EventHandler<JobStatusChangedEventArgs> StatusChanged;

            /// <summary>
            /// Raises StepDescriptionChanged only when the description text differs, and
            /// StatusChanged only when the status differs. The cancellation flag in the status
            /// event is true only for Cancelled. Afterwards, any status other than Queued removes
            /// the job from MonitorBatchProcess, even if nothing changed. This removal can
            /// therefore run more than once for the same JobId, for example after a poll and again
            /// after finalising.
            /// </summary>
            private void ChangeStatus(JobStatus status, string description, Exception error)
            {
                if (CurrentStepDescription != description)
                {
                    CurrentStepDescription = description;

                    // The handler is copied to a local first, so a subscriber removed between the
                    // null check and the call cannot cause a null invocation.
                    var stepChanged = StepDescriptionChanged;
                    if (stepChanged != null)
                        stepChanged(this, new JobStepChangedEventArgs(CurrentStepDescription));
                }


				if (Status != status)
				{
					Status = status;

					var statusChanged = StatusChanged;
					if (statusChanged != null)
						statusChanged(this, new JobStatusChangedEventArgs(Status, error, Status == JobStatus.Cancelled, null));
				}

                // Queued jobs stay registered with MonitorBatchProcess. Finished, cancelled,
                // failed or inactive jobs are removed only if that monitor is already in use.
                if (Status != JobStatus.Queued && MonitorBatchProcess.IsUsed())
                {
                    MonitorBatchProcess.Instance.RemoveProcess(JobId);
                }
			}

            /// <summary>
            /// Check the status of the background process. 
            /// </summary>
            public void PollJob()
            {
                // After the status leaves Queued, polling does nothing. Pending and InProgress
                // leave the local status Queued, so a running execution keeps being polled until
                // it reaches a terminal state.
                if (Status == JobStatus.Queued)
                {
                    var status = JobStatus.Queued;
                    string description = null;
                    try
                    {
                        // The call to Result blocks the polling thread until the service answers.
                        // Any request failure surfaces here and is handled by the catch below.
                        var job = apiClientFactory.CreateClient().Executions_GetExecutionAsync(PublishId).Result;
                        switch (job.Status)
                        {
                            // An unrecognised service status keeps the job Queued and passes a
                            // null description, which clears the current step text.
                            default:
                                break;
                            case ActionStatus.Pending:
                                description = StrongTable.BatchProcessing_Adapter_WaitingInQueue;
                                break;
                            case ActionStatus.InProgress:
                            case ActionStatus.Aborting:
                                {
                                    // A progress of zero shows the starting message, and a
                                    // positive value shows the service's own message. A negative
                                    // value leaves the description null. In all three cases the
                                    // progress is stored and ProgressChanged is raised on every
                                    // poll, even when the value has not changed.
                                    if (job.Progress == 0)
                                    {
                                        description = StrongTable.BatchProcessing_Adapter_StartingExecution;
                                    }
                                    else if (job.Progress > 0)
                                    {
                                        description = job.ProgressMessage;
                                    }

                                    Progress = job.Progress;
                                    var progressChanged = ProgressChanged;
                                    if (progressChanged != null)
                                    {
                                        progressChanged(this, new ProgressChangedEventArgs(Progress, null));
                                    }
                                }
                                break;
                            case ActionStatus.Complete:
                                {
                                    status = JobStatus.Finished;
                                    description = StrongTable.BatchProcessing_Adapter_Description_ShowReport;

                                    // The output is kept for later report lookup. If Output is not
                                    // a Dictionary<string, object>, the cast throws and the catch
                                    // replaces the description, but the local status has already
                                    // become Finished and is still applied.
                                    _executionOutput = (Dictionary<string, object>)job.Output;

                                    // Analytics are reported only when the server can resolve an
                                    // IAnalyticsReporter, and the job state changes the same way
                                    // without it. The elapsed time is the number of seconds
                                    // between the execution's creation and its last status update.
                                    if (((IManageLifetimeScope)Server.TheServer).TryResolveService(out IAnalyticsReporter analyticsReporter))
                                    {
                                        var result = new Dictionary<string, string>();

                                        result.Add(StrongTable.BatchProcessing_Adapter_Time, (job.DateStatusUpdatedUtc - job.DateCreatedUtc).TotalSeconds.ToString(""));
                                        result.Add(StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result, description);
                                        analyticsReporter.Report(StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result_Success, StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result_Success_Confirmation, JsonConvert.SerializeObject(result));
                                    }
                                }
                                break;
                            case ActionStatus.Cancelled:
                                {
                                    // A cancellation on the service side, including one requested
                                    // through CancelJob, ends polling here with the Cancelled
                                    // status.
                                    status = JobStatus.Cancelled;
                                    description = StrongTable.BatchProcessing_Adapter_CanceledByUser;
                                    if (((IManageLifetimeScope)Server.TheServer).TryResolveService(out IAnalyticsReporter analyticsReporter))
                                    {
                                        var result = new Dictionary<string, string>();

                                        result.Add(StrongTable.BatchProcessing_Adapter_Time, (job.DateStatusUpdatedUtc - job.DateCreatedUtc).TotalSeconds.ToString(""));
                                        result.Add(StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result, description);
                                        analyticsReporter.Report(StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result_Success, StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result_Canceled_Confirmation, JsonConvert.SerializeObject(result));
                                    }
                                    break;
                                }
                            case ActionStatus.Failed:
                                {
                                    // No description is set in this branch, so the analytics entry
                                    // records a null result and ChangeStatus clears the current
                                    // step text.
                                    status = JobStatus.Failed;
                                    if (((IManageLifetimeScope)Server.TheServer).TryResolveService(out IAnalyticsReporter analyticsReporter))
                                    {
                                        var result = new Dictionary<string, string>();

                                        result.Add(StrongTable.BatchProcessing_Adapter_Time, (job.DateStatusUpdatedUtc - job.DateCreatedUtc).TotalSeconds.ToString(""));
                                        result.Add(StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result, description);
                                        analyticsReporter.Report(StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result_Success, StrongTable.BatchProcessing_LoadMxdbInBatchProcess_Result_Failed_Confirmation, JsonConvert.SerializeObject(result));
                                    }
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure during the request, cast or analytics keeps the local status
                        // as it was at that point. Before a terminal branch runs, that status is
                        // Queued, so a transient error only changes the text and polling
                        // continues.
                        description = string.Format(StrongTable.BatchProcessing_Adapter_Failure);
                    }
                    // ChangeStatus runs on every poll, but it raises events only for real changes.
                    ChangeStatus(status, description, null);
                }
            }

            /// <summary>
            /// Suggested wait time between polls, in milliseconds.
            /// </summary>
            public uint SuggestedPollingInterval => 2;

            /// <summary>
            /// Describes the units used by the <see cref="ProgressChanged"/> event.
            /// </summary>
            public ProgressInterpretation ProgressInterpretation => ProgressInterpretation.ZeroToOneHundred;

            /// <summary>
            /// Occurs when progress of the job has changed.
            /// </summary>
            public event ProgressChangedEventHandler ProgressChanged; 
            /// <summary>
            /// Progress of the job.
            /// </summary>
            public int Progress { get; private set; }

            /// <summary>
            /// Cancel the running batch process.
            /// </summary>
            public void CancelJob()
            {
                try
                {
                    // Execution ids come from the service, and cancellation is requested only when
                    // PublishId is among them. Any exception is swallowed, so a failed attempt
                    // leaves the job's status unchanged.
                    var client = apiClientFactory.CreateClient();

                    var executionPendingTask = client.Executions_GetExecutionsAsync();

                    // Both the task and its result are null-checked, so a missing list counts as
                    // the execution not being found.
                    var listOfExecutionInProgress = executionPendingTask?.Result?.Select(r => r.Id);
                    if (listOfExecutionInProgress == null || !listOfExecutionInProgress.Contains(PublishId))
                    {
                        // When the execution is unknown to the service, the job is marked Failed
                        // and keeps its current description. This ends polling and removes it from
                        // MonitorBatchProcess.
                        ChangeStatus(JobStatus.Failed, CurrentStepDescription, null);
                        return;
                    }

                    // Polling first refreshes the status. If the execution has already finished,
                    // the job leaves Queued, and later polls will not pick up the cancellation
                    // result.
                    PollJob();
                    // The cancellation task is not awaited. The Cancelled state is picked up by a
                    // later poll, as long as the job is still Queued.
                    client.Executions_CancelExecutionAsync(PublishId);
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Description of the current execution step.
            /// </summary>
            public string CurrentStepDescription { get; set; }

            /// <summary>
            /// Occurs when execution step changes.
            /// </summary>
            public event EventHandler<JobStepChangedEventArgs> StepDescriptionChanged;

            /// <summary>
            /// Save the log file with job execution related events
            /// </summary>
            /// <returns>Name of the log file</returns>
            public string WriteLogFile()
            {
                return "";
            }

            /// <summary>
            /// Position the client at the log file.
            /// </summary>
            public void ShowLog()
            {

            }

            /// <summary>
            /// A new dictionary is built on every access, mapping the three status buttons to the
            /// cancel, show-report and finish labels.
            /// </summary>
            IDictionary<StatusButtonIdentifier, string> IViewButtonLabels.ButtonLabels =>
                new Dictionary<StatusButtonIdentifier, string>
                {
                    { StatusButtonIdentifier.Button1, StrongTable.BatchProcessing_Adapter_Cancel },
                    { StatusButtonIdentifier.Button2, StrongTable.BatchProcessing_Adapter_ShowReport },
                    { StatusButtonIdentifier.Button3, StrongTable.BatchProcessing_Adapter_Finish }
                };

            /// <summary>
            /// This method is called only for jobs whose status is Finished or Failed.
            /// </summary>
            public void IncorporateResults()
            {

                // The flag stays true unless a report file is actually found and opened, and it
                // controls the information message below.
                bool noReportAvailable = true;
                try
                {
                    if (_executionOutput != null)
                    {
                        // An explicit ReportURI takes precedence. If that key is missing, or its
                        // file does not exist, the report path is derived from OutputCollection
                        // instead.
                        if (_executionOutput.TryGetValue("ReportURI", out object outputFile))
                        {
                            string outputFilePath = outputFile as string;
                            if (BatchHelper.FileExists(outputFilePath))
                            {
                                Process.Start(outputFilePath);
                                noReportAvailable = false;
                            }
                            else if (_executionOutput.TryGetValue("OutputCollection", out object outputCollection))
                            {
                                LooksForPatternReportFile(outputCollection, ref noReportAvailable);
                            }
                        }
                        else if (_executionOutput.TryGetValue("OutputCollection", out object outputCollection))
                        {
                            LooksForPatternReportFile(outputCollection, ref noReportAvailable);
                        }
                    }
                    
                    if (noReportAvailable)
                    {                     
                        // The message is also shown when no execution output was stored, for
                        // example for a failed job.
                        System.Windows.Forms.MessageBox.Show(StrongTable.BatchProcessing_Adapter_NoReportAvailable, StrongTable.BatchShowReportCmd_MessageBox_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {

                }

                // The job is finalised even if opening a report threw, because the empty catch
                // above lets execution reach this line.
                ChangeStatusForFinishedState();    
            }

            /// <summary>
            /// This method is called only for jobs whose status is Finished, Failed, or Cancelled.
            /// </summary>
            public void DiscardResults()
            {
                // Discarding skips the report lookup but finalises the job to Inactive in the same
                // way as IncorporateResults.
                ChangeStatusForFinishedState();
            }

            /// <summary>
            /// Should not occur because the option is not available for this job.
            /// </summary>
            public void DownloadResults()
            {
                // The monitor is not expected to offer a download for this job, so reaching here
                // throws.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Free the resources associated with job execution.
            /// </summary>
            public void Dispose()
            {
            }

            /// <summary>
            /// Only string output is handled, and it is parsed as batch-output JSON. A report path
            /// can be resolved only when a current UI project with a core project is open.
            /// Otherwise the flag is left unchanged, and the caller shows the no-report message.
            /// </summary>
            private void LooksForPatternReportFile(object output, ref bool noReportAvailable)
            {
                if (output is string stringOutput)
                {
                    BatchOutput batchOutput = BatchOutput.GetOuputFromJson(stringOutput);
                    UIProject uiProject = BrimetoOffice.TheOffice?.CurrentProject;
                    Project project = uiProject?.VceCoreProject;
                    if (batchOutput != null && batchOutput.Output != null && project != null)
                    {
                        string reportPath = BatchHelper.GetReportPathFromBatchOuput(batchOutput, project);
                        if (BatchHelper.FileExists(reportPath))
                        {
                            noReportAvailable = false;
                            Process.Start(reportPath);
                        }
                    }
                }
            }

            /// <summary>
            /// The status always becomes Inactive, and only the description depends on the outcome.
            /// A NONE result, meaning no output to judge, is reported as success. If classification
            /// throws, the description is empty, and the finally block still applies the change.
            /// </summary>
            private void ChangeStatusForFinishedState()
            {
                var status = JobStatus.Inactive;
                string description = string.Empty;
                try
                {
                    switch (GetOuputStatus())
                    {
                        case StepStatus.NONE:
                        case StepStatus.SUCCEED:
                            description = StrongTable.BatchProcessing_Adapter_Successfully;
                            break;
                        case StepStatus.FAILED:
                            description = StrongTable.BatchProcessing_Adapter_FinishedWithErrors;
                            break;
                        case StepStatus.SUCCEED_WITH_ISSUE:
                            description = StrongTable.BatchProcessing_Adapter_Incomplete;
                            break;
                    }
                }
                catch (Exception)
                {
                    description = string.Empty;
                }
                finally
                {
                    ChangeStatus(status, description, null);
                }
            }

            /// <summary>
            /// Null output, empty output, a missing OutputCollection key or non-string output all
            /// give NONE. Otherwise any failed step gives FAILED, then any step with issues gives
            /// SUCCEED_WITH_ISSUE, and otherwise SUCCEED. For example, 0 failures and 2 with issues
            /// give SUCCEED_WITH_ISSUE, while 1 failure and 2 with issues give FAILED. The other
            /// and remaining counts do not affect the result.
            /// </summary>
            private StepStatus GetOuputStatus()
            {
                if (_executionOutput == null)
                    return StepStatus.NONE;

                if (_executionOutput.Count <= 0)
                    return StepStatus.NONE;

                if (_executionOutput.TryGetValue("OutputCollection", out object output))
                {
                    var stringOutput = output as string;
                    if (stringOutput != null)
                    {
                        int numberFail = 0, numberOther = 0, numberWithIssue = 0, numberRemaining = 0;
                        // The parsed result is used without a null check. If GetOuputFromJson
                        // returns null, the exception reaches the catch in
                        // ChangeStatusForFinishedState, which yields an empty description.
                        BatchOutput.GetOuputFromJson(stringOutput).GetGlobalStatus(ref numberFail, ref numberOther, ref numberWithIssue, ref numberRemaining);
                        if (numberFail > 0)
                        {
                            return StepStatus.FAILED;
                        }

                        if (numberWithIssue > 0)
                        {
                            return StepStatus.SUCCEED_WITH_ISSUE;
                        }

                        return StepStatus.SUCCEED;
                    }
                }
                return StepStatus.NONE;
            }
        }
        #endregion  adapter
    }
}
