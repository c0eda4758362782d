/*
 * Wires a ScanProcessor to UI-side handlers and launches it as a background job.
 * SetDefaultCallbacks assigns the error, cancel, completion and finished handlers. StartJob runs
 * the pre-launch checks, starts the job through MobileMappingJobAdapter and raises
 * BeforeDataProcessing. ScanGenerationJobFinished later raises the matching AfterDataProcessing.
 * Handlers that may be called from the job's thread check InvokeRequired on the main window form
 * and call themselves again through Invoke, so their UI work always runs on that form's thread.
 */
using System;
using System.Linq;
using System.Threading;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    /// <summary>
    /// Helpers to launch background jobs.
    /// Includes default methods to invoke processing.
    /// </summary>
    internal static class ScanGenerationCallbacks
    {
        /// <summary>
        /// A pre-launch hook for StartJob; returning false stops the launch before the job adapter
        /// is created.
        /// </summary>
        internal delegate bool ActionBeforeProcessingCallback();
        internal delegate void SaveProjectCallback();

        /// <summary>
        /// Sets the default callbacks.
        /// </summary>
        /// <param name="scanProcessor">The scan processor.</param>
        internal static void SetDefaultCallbacks(ScanProcessor scanProcessor)
        {
            // Each assignment replaces whatever handler the processor already held, so call this
            // before StartJob if these defaults are wanted.
            scanProcessor.DisplayError = new Action<IMobileMappingJob, string>(ProcessingError);
            scanProcessor.JobCanceled = new Action(ProcessingCancel);
            scanProcessor.JobCompleted = new Action<IMobileMappingJob>(ProcessingComplete);
            scanProcessor.NotifyJobFinished = new Action<IMobileMappingJob>(ScanGenerationJobFinished);
        }

        /// <summary>
        /// Called on completion; it swaps the project's point cloud for a freshly consolidated one
        /// and re-renders.
        /// </summary>
        internal static void ProcessingComplete(IMobileMappingJob job)
        {
            if (UIManager.BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
            {
                // Form.Invoke blocks the job's thread until the re-entered call finishes on the UI
                // thread, where InvokeRequired is false and the else branch runs.
                UIManager.BrimetoOffice.TheOffice.MainWindow.Form.Invoke((Action)(() => ProcessingComplete(job)));
            }
            else
            {
                UpdatePointClouds();
            }
        }

        internal static void ProcessingError(IMobileMappingJob job, string errorMessage)
        {
            if (UIManager.BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
            {
                UIManager.BrimetoOffice.TheOffice.MainWindow.Form.Invoke((Action)(() => ProcessingError(job, errorMessage)));
            }
            else
            {
                VceMessageBox.ShowError(errorMessage);
            }
        }

        /// <summary>
        /// Re-runs the process-scans command without a UI thread check, so it must be called where
        /// command execution is allowed. The command is created first, then skipped if no core
        /// project is loaded.
        /// </summary>
        internal static void ProcessingCancel()
        {
            var command = UIManager.BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(StringTable.RVProcessScansCmd_KeyName);

            if (UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject == null) return;
            command.Execute(false);
        }

        internal static void ScanGenerationJobFinished(IMobileMappingJob job)
        {
            if (UIManager.BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
            {
                UIManager.BrimetoOffice.TheOffice.MainWindow.Form.Invoke((Action)(() => ScanGenerationJobFinished(job)));
            }
            else
            {
                // Jobs that are not ScanProcessor are ignored, so neither the event nor the
                // results dialog appears for them.
                var scanProcessor = job as ScanProcessor;
                if (scanProcessor != null)
                {
                    // Pairs with the BeforeDataProcessing raised in StartJob, letting clients
                    // resume what they suspended.
                    UIManager.UIEvents.RaiseAfterDataProcessing(job, new UIEventArgs());
                    // Only a SilentMode value equal to true suppresses the results dialog; the
                    // dialog also needs at least one log line.
                    bool silentMode = (scanProcessor.SilentMode == true);
                    string[] jobLogs = scanProcessor.Result.JobLog.ToArray();
                    if (!silentMode)
                    {
                        if (jobLogs.Length != 0)
                        {
                            new ProcessDataResultsForm(jobLogs).ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the job was not started (busy, declined by the hook or failed
        /// preparation) and false once it has started. The checks run in order: busy, STA thread,
        /// hook, PrepareJob.
        /// </summary>
        internal static bool StartJob(ScanProcessor job, ScanProcessorOptions options, ActionBeforeProcessingCallback actionBeforeProcessing = null)
        {
            string message;
            if (MobileMappingJobAdapter.IsJobBusy(out message))
            {
                VceMessageBox.ShowError(message);
                return true;
            }

            // The STA check comes after the busy check, so a busy state is reported even from a
            // non-STA thread.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                throw new ThreadStateException(StringTable.ThreadStateException);
            }

            if (actionBeforeProcessing != null)
            {
                if (!actionBeforeProcessing())
                {
                    return true;
                }
            }

            // Initialize job base adapter
            var jobAdapter = new MobileMappingJobAdapter(job, options.Project);
            string summaryMsg;
            // On failure PrepareJob supplies summaryMsg, which is shown as the error instead of
            // starting the job.
            if (jobAdapter.PrepareJob(out summaryMsg))
            {
                // Disable active command before invape
                UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("DisableTools");

                jobAdapter.StartJob();

                // Notify the clients that ScanGeneration will modify the project so they can remove/freeze some stuff
                UIManager.UIEvents.RaiseBeforeDataProcessing(job, new UIEventArgs());
            }
            else
            {
                VceMessageBox.ShowError(summaryMsg);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The three commands run in sequence: the current point cloud is removed before the
        /// consolidated one is created and added, then the project is rendered.
        /// </summary>
        public static void UpdatePointClouds()
        {
            UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("RemoveCurrentPointCloudFromVce");
            UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("CreateAndAddConsolidatedPointCloud");
            UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("RenderProject");
        }
    }
}
