/*
 * Drives a scanner calibration dialog. While open, it keeps the runs list in step with the global
 * selection. StartJob hands those runs to a ScannerCalibrationProcessor run through
 * MobileMappingJobAdapter, and the selection event stays unsubscribed until the job fails, is
 * canceled or its results are applied. LoadCalibrationResults takes a finished job and builds one
 * ScannerPairData per scanner pair from the job result. DisplayCalibrationValues then fills the
 * angle boxes for the scanner on the selected tab and the pair combo box. Changing the combo
 * refills the list view and, if pairing is checked, opens the pair's trajectory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing;
using Brimeto.Vce.UI.MobileMappingCommands.UserControls;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.UI.Wrapper;
using ViewHelper = Brimeto.Vce.UI.MobileMappingCommands.Utils.ViewHelper;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class CalibrateScannersCmdUI : CommandUI
    {
        /// <summary>
        /// Runs taken from the global selection, sorted by name; reassigned on each selection edit
        /// and passed to each new job.
        /// </summary>
        IEnumerable<MobileMappingRun2> runs;
        MobileMappingMission mission;
        /// <summary>
        /// Latest job, set by StartJob or LoadCalibrationResults; its Result feeds the display and
        /// the pair list.
        /// </summary>
        ScannerCalibrationProcessor job;
        /// <summary>
        /// Pair entries shown in the combo box; null until a job result has been loaded.
        /// </summary>
        IList<ScannerPairData> listViewData;
        /// <summary>
        /// Trajectory last opened by ShowTrajectoryClick, kept so the same one is not opened again.
        /// </summary>
        TrajectoryVersion activeTrajectoryVersion;
      
        public CalibrateScannersCmdUI()
            :
            this(null)
        {
        }
        public CalibrateScannersCmdUI(Brimeto.Vce.UI.Interfaces.ICommand cmd)
            : base(cmd)
        {
            InitializeComponent();
        }

        void OkClicked(object sender, EventArgs e)
        {
            StartJob();
        }

        /// <summary>
        /// Applies the job results, then disables the button so the same results cannot be applied
        /// twice. It refreshes the display and resumes tracking the selection, which StartJob
        /// suspended.
        /// </summary>
        void View3dButtonClicked(object sender, EventArgs e)
        {
            job.ApplyJobResults();
            btnViewTrajectory.Enabled = false;
            DisplayCalibrationValues();
            SubscribeGlobalSelectionEvent();
        }

        void CancelClicked(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void CalibrateScannersCmdUI_Load(object sender, System.EventArgs e)
        {
            // Reads the current selection once at load; later changes arrive through the
            // subscribed event.
            UpdateSelectionInfo(TheOffice.CurrentProject.VceCoreProject);
            SubscribeGlobalSelectionEvent();
        }

        private void UltraTabControl1SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Keeps the current combo index, if it is still in range, so switching tabs does not
            // jump back to the first pair.
            DisplayCalibrationValues(false);
        }

        private void SelectedScannerComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
            DisplayListViewValues();
            // SelectedIndex is -1 when the combo is empty, so a trajectory is opened only for a
            // real pair.
            if (cbboxPairing.Checked && cmbboxScannerId.SelectedIndex > -1)
                ShowTrajectoryClick();
        }

        private void CbboxPairingCheckedChanged(object sender, EventArgs e)
        {
            if (cbboxPairing.Checked && cmbboxScannerId.SelectedIndex > -1)
                ShowTrajectoryClick();
        }

        /// <summary>
        /// Displays the results of a finished calibration job.
        /// </summary>
        /// <param name="finishedJob">finished job to display results</param>
        public void LoadCalibrationResults(ScannerCalibrationProcessor finishedJob)
        {
            UnsubscribeGlobalSelectionEvent();
            // The instance fields need to be reloaded in the correct order.
            ScanGenerationCallbacks.UpdatePointClouds();
            // job and runs must be set before ClearListViewAndGraph, which reads job.Result and
            // job.Options. That call must run before DisplayCalibrationValues, which fills the
            // combo from the listViewData it builds.
            job = finishedJob;
            runs = finishedJob.Options.Runs;
            ClearListViewAndGraph();
            ClearCalibrationResults();
            DisplayCalibrationValues();
            btnViewTrajectory.Enabled = true;
        }

        /// <summary>
        /// Starts the calibration process
        /// </summary>
        void StartJob()
        {
            string cannotStartJobReason;
            // Refuses to start while another mobile mapping job is busy and shows the reason the
            // adapter returns.
            if (MobileMappingJobAdapter.IsJobBusy(out cannotStartJobReason))
            {
                VceMessageBox.ShowError(cannotStartJobReason);
                return;
            }
            // A LastSaved of DateTime.MinValue is taken to mean the project has never been saved,
            // and the job is not started.
            if (TheOffice.CurrentProject.VceCoreProject.LastSaved == DateTime.MinValue)
            {
                VceMessageBox.ShowError(StrongTable.CalibrateScannerCmd_ProjectNotSaved);
                return;
            }
            // Stops tracking the selection before the job is built, so later selection edits,
            // including any raised by the ClearSelection below, do not reassign runs or reset the
            // runs label while the job runs.
            UnsubscribeGlobalSelectionEvent();
            job = new ScannerCalibrationProcessor(new ScannerCalibrationOptions
            {
                Runs = this.runs
            })
            {
                // The cast requires the owning command to be a CalibrateScannersCmd; any other
                // command type throws InvalidCastException here.
                JobCompleted = ((CalibrateScannersCmd)this.Command).CalibrationJobCompleted,
                JobCanceled = this.StartJobCanceled,
                NotifyJobFinished = this.NotifyJobFinished,
                OptionsValidationWarningHandler = this.OptionsValidationWarningHandler,
                DisplayError = this.DisplayError,
                UiThreadAction = executeInUiThreadAction =>
                {
                    // Invoke blocks the job thread until the action has run on the main window's
                    // UI thread.
                    TheOffice.MainWindow.Form.Invoke(executeInUiThreadAction);
                }
            };
            var jobAdapter = new MobileMappingJobAdapter(job, TheOffice.CurrentProject.VceCoreProject);
            string errorMessage;
            bool prepareJob = jobAdapter.PrepareJob(out errorMessage);
            // On success the job is started and tracking stays off; the later cancel, error or
            // apply path resubscribes.
            if (prepareJob)
            {
                btnViewTrajectory.Enabled = false;
                TheOffice.CommandProcessor.ExecuteCommand("ClearSelection");
                Brimeto.Vce.UI.UIManager.UIEvents.RaiseBeforeDataProcessing(this,
                                                      new Brimeto.Sdk.UI.UIEventArgs());
                jobAdapter.StartJob();
                return;
            }
            // If preparation failed, the error is shown only when a message was given. Tracking
            // resumes either way so the dialog follows the selection again.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                VceMessageBox.ShowError(errorMessage);
            }
            this.SubscribeGlobalSelectionEvent();
        }

        /// <summary>
        /// Subscribes to the global selection event unless the dialog has been disposed.
        /// </summary>
        private void SubscribeGlobalSelectionEvent()
        {
            // After the dialog has been closed, a SelectionEdited event must not be subscribed.
            // For that reason the command must be checked to be disposed or not prior to every
            // subscription of the event.
            if (IsDisposed == false)
            {
                // Removing the handler before adding it keeps it attached only once, however often
                // this method is called.
                GlobalSelection.SelectionEdited -= OnGlobalSelectionEdited;
                GlobalSelection.SelectionEdited += OnGlobalSelectionEdited;
            }
        }

        private void UnsubscribeGlobalSelectionEvent()
        {
            GlobalSelection.SelectionEdited -= OnGlobalSelectionEdited;
        }

        void OnGlobalSelectionEdited(object sender, ProjectEventArgs e)
        {
            UpdateSelectionInfo(e.Project);
        }

        private void UpdateSelectionInfo(IProject project)
        {
            var selection = GlobalSelection.SelectedMembers(project);
            // ToList fixes the selection into a snapshot, so Count and any later job see the same
            // runs. With nothing selected, the list is empty and the label shows 0.
            this.runs = selection.OfType<MobileMappingRun2>().OrderBy(r => r.Name).ToList();
            label2.Text = string.Format(StrongTable.CalibrateScanners_RunsSelected, runs.Count());
            ClearCalibrationResults();
        }

        /// <summary>
        /// Clears the result controls and displays the values of the scanner on the selected tab.
        /// </summary>
        /// <param name="resetSelection">Whether the combobox selection is reset to the first item.</param>
        private void DisplayCalibrationValues(bool resetSelection = true)
        {
            // Every result box is cleared first, so a tab with no scanner, or a scanner with no
            // result, shows blanks rather than stale values.
            groupBox5.Text = StrongTable.CalibrateCameras_CurrentValues;
            Yaw.Text = string.Empty;
            Pitch.Text = string.Empty;
            Roll.Text = string.Empty;

            Yaw2.Text = string.Empty;
            Pitch2.Text = string.Empty;
            Roll2.Text = string.Empty;
            ResultTxtInfo.Text = string.Empty;
            RmsStatTextBox.Text = string.Empty;

            // The index is saved before Items.Clear resets it, so it can be restored below.
            int scannerComboSelectedIndex = cmbboxScannerId.SelectedIndex;
            cmbboxScannerId.Items.Clear();
            ListViewResult.Items.Clear();

            var tab = this.ultraTabStripControl1.SelectedTab;
            // Each tab's Tag holds its capture device; a tab without one leaves everything cleared
            // and the combo empty.
            var scannerReference = tab?.Tag as MobileMappingCaptureDevice;
            if (scannerReference != null)
            {
                double headingInRadians = 0;
                double rollInRadians = 0;
                double pitchInRadians = 0;
                // The helper writes heading, pitch and roll through the ref arguments; the current
                // values come from the installation and refinement matrices.
                CalibrationHelper.LaserCalibrationToTridbRotation(scannerReference.InstallationMatrix,
                    scannerReference.RefinementMatrix, ref headingInRadians, ref pitchInRadians, ref rollInRadians);

                // Display the scanner installation matrix.
                Project project = Brimeto.Vce.Core.Helper.GetHostProject(scannerReference);
              
                Roll.Text = CalibrationHelper.FormatAngularValue(rollInRadians, project);
                Yaw.Text = CalibrationHelper.FormatAngularValue(headingInRadians, project);
                Pitch.Text = CalibrationHelper.FormatAngularValue(pitchInRadians, project);

                // Display the calculated values.
                if (job?.Result != null)
                {
                    // The same three variables are reused: the installation matrix is combined
                    // with this scanner's increment matrix, overwriting the current angles, which
                    // were already displayed.
                    if (job.Result.CalibrationResults.ContainsKey(scannerReference))
                    {
                        CalibrationHelper.LaserCalibrationToTridbRotation(scannerReference.InstallationMatrix,
                            job.Result.CalibrationResults[scannerReference].IncrementMatrix, ref headingInRadians,
                            ref pitchInRadians, ref rollInRadians);

                        // Display the calibration result matrix.
                        Roll2.Text = CalibrationHelper.FormatAngularValue(rollInRadians, project);
                        Yaw2.Text = CalibrationHelper.FormatAngularValue(headingInRadians, project);
                        Pitch2.Text = CalibrationHelper.FormatAngularValue(pitchInRadians, project);

                        // Display the overall overlap.
                        ResultTxtInfo.Text =
                            string.Format("{0:0.00}",
                                job.Result.CalibrationResults[scannerReference].OverallOverlap);

                        // Display the overall rms.
                        RmsStatTextBox.Text =
                            CalibrationHelper.FormatLinearValue(
                                job.Result.CalibrationResults[scannerReference].OverallRmsInMeter, project);
                    }
                }

                // The handler is detached while items are added and reattached before
                // SelectedIndex is set. Setting the selection then triggers it once, filling the
                // list view and, if pairing is on, the trajectory. Each item's Content is what the
                // combo shows.
                if (listViewData != null)
                {
                    // Display the combobox values.
                    cmbboxScannerId.SelectedIndexChanged -= SelectedScannerComboSelectedIndexChanged;
                    foreach (var dataPair in listViewData)
                    {
                        cmbboxScannerId.Items.Add(new System.Windows.Controls.ComboBoxItem
                        {
                            Content = dataPair.Run.Name + ": " + dataPair.ScannerA.Name + " | " + dataPair.ScannerB.Name,
                            Tag = dataPair
                        });
                    }

                    cmbboxScannerId.SelectedIndexChanged += SelectedScannerComboSelectedIndexChanged;
                    // For example, a saved index of 2 with 4 items is restored when resetSelection
                    // is false. With only 2 items, or with resetSelection true, the first item is
                    // selected, or -1 if there are none.
                    if (!resetSelection && scannerComboSelectedIndex != -1 && scannerComboSelectedIndex < cmbboxScannerId.Items.Count)
                    {
                        cmbboxScannerId.SelectedIndex = scannerComboSelectedIndex;
                        return;
                    }

                    cmbboxScannerId.SelectedIndex = (cmbboxScannerId.Items.Count > 0) ? 0 : -1;
                }
            }
        }

        // Displays the listview values of the selected combobox item
        private void DisplayListViewValues()
        {
            // With no selection the list view is emptied; otherwise it is filled with the rows
            // held by the selected pair.
            if (cmbboxScannerId.SelectedIndex == -1)
            {
                ListViewResult.Items.Clear();
            }
            else
            {
                var selectedRun = GetSelectedListViewData();
                RmsDisplayHelper.PopulateListView(ListViewResult, selectedRun.ListViewItems, null);
            }
        }

        void ShowTrajectoryClick()
        {
            // Returns when no pair is selected. It also returns when the pair's run has the same
            // active trajectory as last time, so re-selecting a pair from that run does not open
            // the view again.
            ScannerPairData selectedRun = GetSelectedListViewData();
            if (selectedRun == null)
            {
                return;
            }
            TrajectoryVersion trajectory = selectedRun.Run.ActiveTrajectoryVersion;
            if (trajectory == this.activeTrajectoryVersion)
            {
                return;
            }
            this.activeTrajectoryVersion = trajectory;
            ViewHelper.ShowCuttingPlaneView(trajectory, Command.Caption, "", true);
        }

        /// <summary>
        ///  Returns the list view item that was selected by the combobox
        /// </summary>
        ScannerPairData GetSelectedListViewData()
        {
            // No item is initialized.
            if (cmbboxScannerId.SelectedIndex <= -1) return null;

            // Items are WPF ComboBoxItem objects whose Tag carries the ScannerPairData added in
            // DisplayCalibrationValues.
            var item = (System.Windows.Controls.ComboBoxItem)cmbboxScannerId.Items[cmbboxScannerId.SelectedIndex];
            var data = (ScannerPairData)item.Tag;
            return data;
        }

        void ClearListViewAndGraph()
        {
            // Each old entry drops its references before the list is emptied. With no job result
            // the method returns, leaving an empty list, so the combo ends up empty.
            if (listViewData != null)
            {
                foreach (var dm in listViewData)
                {
                    dm.Clear();
                }

                listViewData.Clear();
            }

            var result = job?.Result;
            if (result == null)
            {
                return;
            }

            listViewData = new List<ScannerPairData>();
            var linear = job.Options.Project.Units.Linear;
            // Pairs are read only from the first calibration result entry; ElementAt(0) throws on
            // an empty dictionary, so at least one scanner result is assumed.
            var data = result.CalibrationResults.ElementAt(0);
            foreach (var s in data.Value.ScannerCalibrationResultRms)
            {
                // Each rms statistic becomes one pair entry. Its run is found by serial in the
                // job's project, and its rows are converted with the project's linear unit.
                ScannerPairData dm = new ScannerPairData
                {
                    ScannerA = s.ScannerA,
                    ScannerB = s.ScannerB,
                    Run = ISnapInHelpers.FindEntity<MobileMappingRun2>(s.RunSerial,
                        job.Options.Project),
                    ListViewItems = RmsDisplayHelper.ConvertToListItems(s.StatisticValues, linear, true)
                };

                listViewData.Add(dm);
            }
        }

        void StartJobCanceled()
        {
            // A canceled start resumes tracking the selection, which StartJob had suspended.
            SubscribeGlobalSelectionEvent();
        }

        void DisplayError(IMobileMappingJob job, string errorMessage)
        {
            void displayError()
            {
                VceMessageBox.ShowError(errorMessage);
                SubscribeGlobalSelectionEvent();
            }

            // The job may report errors off the UI thread; BeginInvoke then posts the message and
            // resubscription to the UI thread without waiting. Both branches do the same work.
            if (InvokeRequired)
            {
                BeginInvoke((System.Action)displayError);
            }
            else
            {
                VceMessageBox.ShowError(errorMessage);
                SubscribeGlobalSelectionEvent();
            }
        }

        /// <summary>
        /// Asks the user to accept warning messages.
        /// </summary>
        bool OptionsValidationWarningHandler(JobOptionsValidationResult options)
        {
            // Returns true only when the status is Warning and the user answers Yes; any other
            // status returns false.
            if (options.Status == JobOptionsValidationStatus.Warning)
            {
                return VceMessageBox.ShowWarningYesNo(this, options.Message + "\n\n" + StrongTable.CalibrateScanners_QuestionStartJob, StrongTable.MobileMappingCalibrateScanners, true) == DialogResult.Yes;
            }
            return false;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to releases only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaching here stops selection edits from calling into the disposed dialog;
            // SubscribeGlobalSelectionEvent also checks IsDisposed so no later path can reattach
            // it.
            UnsubscribeGlobalSelectionEvent();
            
            // Call the base class.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Notify the end of job method
        /// </summary>
        /// <param name="job">The mobile mapping job object</param>
        void NotifyJobFinished(IMobileMappingJob job)
        {
            // Raised after the job ends, paired with the before-processing event raised in
            // StartJob.
            Brimeto.Vce.UI.UIManager.UIEvents.RaiseAfterDataProcessing(this,
                                                      new Brimeto.Sdk.UI.UIEventArgs());
        }

        /// <summary>
        /// A data entity for a listview item.
        /// </summary>
        private class ScannerPairData
        {
            MobileMappingCaptureDevice scannerA, scannerB;
            MobileMappingRun2 run;
            ListViewItem[] items;

            public MobileMappingCaptureDevice ScannerA
            {
                get { return scannerA; }
                set { scannerA = value; }
            }

            public MobileMappingCaptureDevice ScannerB
            {
                get { return scannerB; }
                set { scannerB = value; }
            }

            public MobileMappingRun2 Run
            {
                get { return run; }
                set { run = value; }
            }

            public ListViewItem[] ListViewItems
            {
                get { return items; }
                set { items = value; }
            }

            /// <summary>
            /// Releases the held references.
            /// </summary>
            public void Clear()
            {
                // Called by ClearListViewAndGraph before the list is dropped; all four references
                // become null, so no getter can be relied on afterwards.
                this.ScannerA = null;
                this.ScannerB = null;
                this.Run = null;
                this.ListViewItems = null;
            }
        }
    }
}
