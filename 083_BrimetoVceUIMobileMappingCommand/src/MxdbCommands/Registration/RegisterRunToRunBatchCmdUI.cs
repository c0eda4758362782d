/*
 * Drives a dialog that builds an ordered batch of run-to-run registration jobs, each pairing an
 * adjusted run with a reference run, and hands the batch to a job batch manager when Ok is
 * pressed. The constructor fills both run pickers from the missions' runs and binds the job grid
 * to the batch options' entry list, whose list changes switch the Ok button on or off. Adding a
 * job drops its adjusted run from the adjusted-run picker and colors the trajectories of every
 * job; removing a job puts the run back. Ok copies the checkbox states into the options, saves
 * them, starts the batch and disables input. Worker callbacks reach the controls through the
 * synchronization context captured at construction, and disposal removes the overlay marker and
 * clears trajectory colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Brimeto.Sde;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.Utils;
using Brimeto.Vce.UI.UIManager;
using Brimeto.DiskIO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using ViewHelper = Brimeto.Vce.UI.MobileMappingCommands.Utils.ViewHelper;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    /// <summary>
    /// Show statistics for registration job
    /// </summary>
    public partial class RegisterRunToRunBatchCmdUI : CommandUI
    {
        /// <summary>
        /// Option keys under which WriteCurrentCheckState stores the two checkbox states and
        /// ReadSavedCheckState reads them back; the second key holds the state of the
        /// remove-existing-scan-updates checkbox.
        /// </summary>
        private const string c_checkBoxUpdateScansPropKey = "MMRun2RunBatch_UpdateScans";
        private const string c_checkBoxShowCuttingPlaneView = "MMRun2RunBatch_ShowCuttingPlaneView";

        /// <summary>
        /// Null when the command passed in is not a RegisterRunToRunBatchCmd, because of the as
        /// cast in the constructor.
        /// </summary>
        readonly RegisterRunToRunBatchCmd _cmd;

        /// <summary>
        /// Fixed for the life of the dialog, so RemoveOverlayMarker removes exactly the marker
        /// CreateOverlayMarker added under the same id.
        /// </summary>
        private readonly Guid _overlayGuid = Guid.NewGuid();

        // temporary selection state of UI components before validation of the selected runs
        private readonly RunToRunRegistrationBatchOptions _batchOptions = new ();
        /// <summary>
        /// Two separate lists back the two pickers, so removing a run from the adjusted list leaves
        /// it selectable as a reference; both hold the same run objects.
        /// </summary>
        private readonly List<MobileMappingRun2> _referenceRuns = new ();
        private readonly List<MobileMappingRun2> _adjustedRuns = new ();

        /// <summary>
        /// Captured when the dialog is constructed, so construction must happen on the UI thread;
        /// Send on it runs a delegate synchronously on that thread and blocks the calling worker
        /// until it finishes.
        /// </summary>
        private readonly SynchronizationContext _syncContext = SynchronizationContext.Current;

        /// <summary>
        /// Null until Ok is pressed; isBatchRunning treats null as not running.
        /// </summary>
        private MobileMappingJobBatchManager _batchProcessingManager;
        /// <summary>
        /// While false, JobInfoHasChanged leaves the Ok button alone, so list changes during a
        /// running batch cannot enable it again.
        /// </summary>
        private bool                         _controlsEnabled;

        /// <summary>
        /// Constructor for the designer
        /// </summary>
        public RegisterRunToRunBatchCmdUI() : this((ICommand)null) { }

        /// <summary>
        /// Construction of the UI without missions
        /// </summary>
        /// <param name="cmd">the command</param>
        public RegisterRunToRunBatchCmdUI(ICommand cmd) : this(cmd, null) { }

        /// <summary>
        /// Construction of the UI
        /// </summary>
        /// <param name="cmd">the command</param>
        public RegisterRunToRunBatchCmdUI(ICommand cmd, ICollection<MobileMappingMission> listOfMissions) : base(cmd)
        {
            _cmd = cmd as RegisterRunToRunBatchCmd;

            // Controls are created here, so this must precede the binding calls that use them.
            this.InitializeComponent();
            this.BindRuns(listOfMissions.ToList());
            this.BindBatchEntries();
            // Runs after InitializeComponent has wired the CheckedChanged handler, so restoring
            // the states also runs that handler.
            this.ReadSavedCheckState();
        }

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call skips the cleanup below.
            if (this.IsDisposed) { return; }

            // Overlay and trajectory cleanup runs before the base dispose, while the dialog's
            // fields are still intact.
            this.RemoveOverlayMarker();
            this.DeHighlightChartFromDataGridViewImport();
            base.Dispose(disposing);
        }

        void checkBoxUpdateScans_CheckedChanged(object sender, EventArgs e)
        {
            // Ties the remove option to the update option: unchecking updates also unchecks and
            // greys out the removal checkbox, checking enables and checks it.
            this.checkBoxRemoveExistingScanUpdates.Checked = this.checkBoxUpdateScans.Checked;
            this.checkBoxRemoveExistingScanUpdates.Enabled = this.checkBoxUpdateScans.Checked;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Any job with a dependency problem makes the user confirm; answering No keeps the
            // dialog open with the batch not started.
            if (this._batchOptions.ValidateJobDependencies().Any())
            {
                var response = VceMessageBox.ShowQuestionYesNo((IWin32Window)BrimetoOffice.TheOffice.MainWindow, StrongTable.RegisterRunToRunBatchCmd_DependencyWarnings, StrongTable.MessageBoxTitleWarning);
                if (response == DialogResult.No) { return; }
            }

            var synchronizationContext = SynchronizationContext.Current;

            // Worker code hands in an action; Send runs it on the UI thread captured at click time
            // and blocks the worker until it returns.
            this._batchOptions.AfterScanUpdateAction = executeInUiThreadAction => synchronizationContext.Send(_ => executeInUiThreadAction(), null);

            this._batchOptions.UpdateScans = this.checkBoxUpdateScans.Checked;
            if (this.checkBoxUpdateScans.Checked)
            {
                // A notifier is only created when scans are to be updated; otherwise the option
                // keeps whatever value it had.
                this._batchOptions.SafelyNotifyClient = new SafelyNotifyClient(synchronizationContext);
            }

            // The cutting plane option takes the state of the remove-existing-scan-updates
            // checkbox, the same checkbox whose state is saved under the cutting-plane key.
            this._batchOptions.ShowCuttingPlaneView = this.checkBoxRemoveExistingScanUpdates.Checked;

            // Saved before the batch starts, so the next dialog restores these states whatever the
            // batch outcome.
            this.WriteCurrentCheckState();

            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("ViewOptions");

            this._batchProcessingManager = new MobileMappingJobBatchManager(this._batchOptions);

            // Both handlers are attached before StartBatch so events raised as soon as the batch
            // starts are not missed.
            this._batchProcessingManager.OnError  += BatchProcessingManager_OnError;
            this._batchProcessingManager.OnUpdate += BatchProcessingManager_OnUpdate;
            this._batchProcessingManager.StartBatch();

            // Also sets _controlsEnabled to false, which stops JobInfoHasChanged from re-enabling
            // Ok while the batch runs.
            this.SetControlsEnabled(false);
        }

        private void BatchProcessingManager_OnError(object sender, MobileMappingJobBatchStatusChangedEventArgs e)
        {
            // Fills the localized template with the failing job's type description and the error
            // message.
            var message = string.Format(StrongTable.RunToRunRegistrationBatchCmd_JobError, e.Job.JobTypeDescription, e.ErrorMessage);
            VceMessageBox.ShowError(message);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // While the batch is cancelling, running, waiting or paused the user is asked whether
            // to stop; answering No also fails the second check, so the dialog stays open.
            if (this.isBatchRunning)
            {
                DialogResult stopResult = VceMessageBox.ShowQuestionYesNo((IWin32Window)BrimetoOffice.TheOffice.MainWindow, StrongTable.MobileMappingRegisterRuns_CloseQuestion, StrongTable.MobileMapping_JobFinished);
                if (stopResult == DialogResult.Yes)
                {
                    this._batchProcessingManager.CancelBatch();
                    this.CloseCommand();
                    return;
                }
            }

            // Reached without a question when no batch was started or the batch has reached
            // another status.
            if (!this.isBatchRunning)
            {
                this.CloseCommand();
            }
        }

        /// <summary>
        /// Returns a new binding source over the same data source object, so both see one list but
        /// keep their own current positions.
        /// </summary>
        BindingSource Clone(BindingSource bindingSource)
        {
            return new BindingSource()
            {
                DataSource = bindingSource.DataSource
            };
        }

        /// <summary>
        /// Swaps the selected reference and adjusted runs
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Before swapping, the run currently chosen as reference is checked against the
            // adjusted runs of existing jobs, since the swap would make it an adjusted run a
            // second time. Example: with a job adjusting run A to run B, choosing adjusted C and
            // reference A and pressing the button shows the duplicate error naming A.
            var adjustedRun  = this.comboBoxAdjustedRun.SelectedItem;
            var referenceRun = this.comboBoxReferenceRun.SelectedItem;

            if (adjustedRun is null || referenceRun is null) { return; }

            if (this.bindingSourceBatchEntries != null && this.bindingSourceBatchEntries.Count > 0)
            {
                // ReferenceEquals compares object identity, so only the very same run instance
                // counts as already adjusted.
                var isAlreadyAdjusted = this.bindingSourceBatchEntries.List.Cast<RunToRefRunRegistrationBatchEntry>()
                                                                           .ToList()
                                                                           .Exists(entry => ReferenceEquals(entry.AdjustedRun, referenceRun));
                if (isAlreadyAdjusted)
                {
                    VceMessageBox.ShowError(string.Format(StrongTable.RunToRunRegistrationBatchCmd_MovRunDuplicate, (referenceRun as MobileMappingRun2).Name));
                    return;
                }
            }

            this.comboBoxAdjustedRun.SelectedItem  = referenceRun;
            this.comboBoxReferenceRun.SelectedItem = adjustedRun;
        }

        private RunToRefRunRegistrationBatchEntry CurrentlySelectedJob
        {
            // Returns the bound entry of the first selected row, or null with no selection;
            // MultiSelect is off so there is at most one.
            get
            {
                var selected = this.dataGridViewJobs.SelectedRows.Cast<DataGridViewRow>()
                                                                 .Select(x => (RunToRefRunRegistrationBatchEntry)x.DataBoundItem)
                                                                 .FirstOrDefault();

                return selected;
            }
        }

        /// <summary>
        /// Called from the job detail buttons list
        /// </summary>
        private void buttonJobDownButton_Click(object sender, EventArgs e)
        {
            // Adds a job built from the two run pickers.
            this.AddRegistrationJob();
        }

        /// <summary>
        /// Called from the job detail buttons list
        /// </summary>
        private void buttonJobUpButton_Click(object sender, EventArgs e)
        {
            // Removes the job selected in the grid.
            this.RemoveSelectedJob();
        }

        /// <summary>
        /// Called from the job detail buttons list
        /// </summary>
        private void buttonShowChart_Click(object sender, EventArgs e)
        {
            // Moves the selected job one place earlier in the batch.
            this.MoveSelectedJobUp();
        }

        /// <summary>
        /// Called from the job detail buttons list
        /// </summary>
        private void buttonRemoveJob_Click(object sender, EventArgs e)
        {
            // Moves the selected job one place later in the batch.
            this.MoveSelectedJobDown();
        }

        private void listViewBoresightValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselection also raises this event with nothing selected; that case is ignored.
            if (this.listViewBoresightValues.SelectedItems.Count == 0) { return; }
            // The job is taken from the grid's binding position, not from the job picker on the
            // statistics tab.
            var i = this.bindingSourceBatchEntries.Position;
            var job = (RunToRefRunRegistrationOptions)this.bindingSourceBatchEntries.List.Cast<RunToRefRunRegistrationBatchEntry>().ToList()[i];
            var rmsEntry = (RmsEntry)this.listViewBoresightValues.SelectedItems[0].Tag;
            var miss = job.AdjustedRun.ActiveTrajectoryVersion.ContainingMission;
            // The entry's timestamp is converted to trajectory time with the mission's POS leap
            // seconds, then the first trajectory sample pair around that time gives the point that
            // is marked and centered in the views.
            var mmt = TimeStamp.FromDateTime(rmsEntry.Timestamp, miss.POSLeapSeconds);
            var tpair = job.AdjustedRun.ActiveTrajectoryVersion.Trajectory.TrajectoryTimeLine.ExtractAroundTime2P(mmt).FirstOrDefault();
            var point3d = tpair.Value;
            this.CreateOverlayMarker(point3d, rmsEntry.GetFormattedTimestamp());
            ViewHelper.CenterViews(point3d);
        }

        private void comboBoxSelectedJob_SelectedValueChanged(object sender, EventArgs e)
        {
            // The picker holds batch entries as plain objects; any other selection is ignored.
            var selectedBatchEntry = (sender is ComboBox comboBox ? comboBox.SelectedItem : null) as RunToRefRunRegistrationBatchEntry;
            if (selectedBatchEntry is null) { return; }

            // BeginUpdate and EndUpdate wrap the clear and refill so the list repaints once;
            // values are formatted in the project's linear units and the columns sized to their
            // headers.
            this.listViewBoresightValues.BeginUpdate();
            this.listViewBoresightValues.Items.Clear();
            var items = selectedBatchEntry.Statistics.StatisticValues
                                          .Select(value => this.CreateListViewItem(value, selectedBatchEntry.Project.Units.Linear))
                                          .ToArray();
            this.listViewBoresightValues.Items.AddRange(items);
            this.listViewBoresightValues.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.listViewBoresightValues.EndUpdate();
        }

        /// <summary>
        /// Gathers every MobileMappingRun2 of each mission, then gives both pickers their own
        /// sorted copy, so run order follows the comparer across all missions.
        /// </summary>
        private void BindRuns(List<MobileMappingMission> listOfMissions)
        {
            var listOfRuns = new List<MobileMappingRun2>();

            foreach (var item in listOfMissions)
            {
                var mission = item as MobileMappingMission;
                if (mission is null) { return; }

                var missionRuns = mission.OfType<MobileMappingRun2>()
                                         .OrderBy(r => r, new MobileMappingRegRun2Comparer())
                                         .ToArray();

                listOfRuns.AddRange(missionRuns);
            }
            // The same snapshot fills both lists, so they start identical and can then change
            // independently.
            var allRuns = new MobileMappingRun2[listOfRuns.Count];

            listOfRuns.CopyTo(allRuns, 0);

            this._referenceRuns.AddRange(allRuns);
            this._referenceRuns.Sort(new MobileMappingRegRun2Comparer());

            this.comboBoxReferenceRun.BeginUpdate();
            // The reference picker binds to its list directly, while the adjusted picker goes
            // through bindingSourceRuns so runs can be removed and added back with a binding
            // reset.
            this.comboBoxReferenceRun.DataSource = this._referenceRuns;
            this.comboBoxReferenceRun.EndUpdate();

            this._adjustedRuns.AddRange(allRuns);
            this._adjustedRuns.Sort(new MobileMappingRegRun2Comparer());

            this.bindingSourceRuns.DataSource = this._adjustedRuns;
            this.bindingSourceRuns.ResetBindings(false);

            // The defaults pick the first run as adjusted and the second as reference so the two
            // differ; setting index 1 needs at least two runs, since an index past the items
            // throws ArgumentOutOfRangeException.
            this.comboBoxAdjustedRun.SelectedIndex = 0;
            this.comboBoxReferenceRun.SelectedIndex = 1;

            this.groupBoxAdjustedRun.Text  = StrongTable.RegisterRunToRunCmd_AdjustedRun;
            this.groupBoxReferenceRun.Text = StrongTable.RegisterRunToRunCmd_ReferenceRun;
        }

        private void BindBatchEntries()
        {
            // Set here so list changes control Ok from the start; the designer leaves Ok disabled.
            this._controlsEnabled = true;
            this.bindingSourceBatchEntries.DataSource = this._batchOptions.BatchEntries;
            // Subscribed after the data source is set, so the reset raised by that assignment is
            // not handled and Ok stays disabled until a job is added.
            this.bindingSourceBatchEntries.ListChanged += this.JobInfoHasChanged;
        }

        private void AddRegistrationJob()
        {
            var adjustedRun  = this.comboBoxAdjustedRun.SelectedItem as MobileMappingRun2;
            var referenceRun = this.comboBoxReferenceRun.SelectedItem as MobileMappingRun2;

            if (adjustedRun is null || referenceRun is null) { return; }

            // Example: with job name "Job1" and preposition "to", adjusting R2 to R1 gives "Job1 -
            // R2 to R1"; an empty name box uses the command name instead of Job1.
            var finalJobName = string.IsNullOrEmpty(this.textBoxJobName.Text) ? StrongTable.MobileMappingRegisterRunToRun_CommandName : this.textBoxJobName.Text;
            var name         = string.Concat(finalJobName, " - ", adjustedRun.NameFromMission, " ", StrongTable.MobileMappingRegisterRuns_ToPreposition, " ", referenceRun.NameFromMission);
            // The options validate the new job; only on Ok or Warning is the adjusted run taken
            // out of the adjusted picker, so a run can be adjusted by one job at a time, while
            // Error only shows the message.
            var jobStatus    = this._batchOptions.AppendRegistrationJob(adjustedRun, referenceRun, name);

            switch (jobStatus.Status)
            {
                case JobOptionsValidationStatus.Ok:
                case JobOptionsValidationStatus.Warning:
                    // Removing through the binding source removes the run from _adjustedRuns, its
                    // underlying list.
                    this.bindingSourceRuns.Remove(adjustedRun);
                    this.bindingSourceRuns.ResetBindings(false);
                    this.UpdateDataGridView();
                    break;
                case JobOptionsValidationStatus.Error:
                    VceMessageBox.ShowError(jobStatus.Message);
                    break;
            }

            // Runs on every outcome: recolors the active trajectories of all jobs and recalculates
            // the project.
            this.ValidateOptions();
        }

        private void RemoveSelectedJob()
        {
            var registrationJob = this.CurrentlySelectedJob;
            if (registrationJob is not null)
            {
                // Clears the temporary color on every trajectory version of both runs, not only
                // the active ones, before the job is dropped.
                foreach (var run in registrationJob.AdjustedRun.AllTrajectoryVersions.Union(registrationJob.ReferenceRun.AllTrajectoryVersions))
                {
                    this.UnhighlightTrajectoryVersion(run);
                }

                this._batchOptions.RemoveRegistrationJobOptions(registrationJob);

                this.UpdateDataGridView();

                // The current adjusted selection is kept because adding and resetting bindings can
                // move it; sorting _adjustedRuns directly works because it is the binding source's
                // list, so the returned run lands in its sorted place.
                var selectedAdjustedRun = this.comboBoxAdjustedRun.SelectedItem;
                this.bindingSourceRuns.Add(registrationJob.AdjustedRun);
                this._adjustedRuns.Sort(new MobileMappingRegRun2Comparer());
                this.bindingSourceRuns.ResetBindings(false);
                this.comboBoxAdjustedRun.SelectedItem = selectedAdjustedRun;
            }
        }

        private void MoveSelectedJobUp()
        {
            // No-op without a selection; after the reorder the moved entry is reselected so
            // repeated presses keep moving the same job.
            var registrationJob = this.CurrentlySelectedJob;
            if (registrationJob == null) { return; }

            this._batchOptions.MoveJobUp(registrationJob);
            this.UpdateDataGridView();
            this.SelectJobOptionInDataGridView(registrationJob);
        }

        private void MoveSelectedJobDown()
        {
            var registrationJob = this.CurrentlySelectedJob;
            if (registrationJob == null) { return; }

            this._batchOptions.MoveJobDown(registrationJob);
            this.UpdateDataGridView();
            this.SelectJobOptionInDataGridView(registrationJob);
        }

        private void UpdateDataGridView()
        {
            // Rows are refreshed first so the loop below walks rows of the current list order.
            this.bindingSourceBatchEntries.ResetBindings(false);

            // Add error info to any invalid job in the batch
            var results = this._batchOptions.ValidateJobDependencies();

            foreach (DataGridViewRow row in this.dataGridViewJobs.Rows.Cast<DataGridViewRow>())
            {
                var job = (RunToRefRunRegistrationBatchEntry)row.DataBoundItem;
                // A job with a dependency problem shows the message as an error on its
                // adjusted-run cell and keeps its previous tooltips; any other job has the error
                // cleared and both run cells get "field id, run name" tooltips.
                var hasValidationProblem = results.TryGetValue(job, out var result);
                if (hasValidationProblem)
                {
                    row.Cells[ColumnAdjustedRun.Name].ErrorText = result;
                    continue;
                }
                
                row.Cells[ColumnAdjustedRun.Name].ErrorText = null;

                var adjustedRun = ((RunToRefRunRegistrationBatchEntry)job).AdjustedRun;
                var referenceRun = ((RunToRefRunRegistrationBatchEntry)job).ReferenceRun;

                row.Cells[ColumnAdjustedRun.Name].ToolTipText = $"{adjustedRun.ContainingMission.FieldId}, {adjustedRun.Name}";
                row.Cells[ColumnReferenceRun.Name].ToolTipText = $"{referenceRun.ContainingMission.FieldId}, {referenceRun.Name}";
            }
        }

        private void SelectJobOptionInDataGridView(RunToRefRunRegistrationOptions jobOptions)
        {
            if (jobOptions == null) { return; }
            // Clears the selection first, so either only the matching row ends up selected or,
            // when no row is bound to these options, none.
            this.dataGridViewJobs.ClearSelection();
            var selectRow = this.dataGridViewJobs.Rows.Cast<DataGridViewRow>().FirstOrDefault(a => (RunToRefRunRegistrationOptions)a.DataBoundItem == jobOptions);
            if (selectRow != null) { selectRow.Selected = true; }
        }

        // Grab what was previously checked off for next time
        private void WriteCurrentCheckState()
        {
            // Read back by ReadSavedCheckState, which defaults both to unchecked when nothing is
            // stored.
            OptionsManager.SetValue(c_checkBoxUpdateScansPropKey, this.checkBoxUpdateScans.Checked);
            OptionsManager.SetValue(c_checkBoxShowCuttingPlaneView, this.checkBoxRemoveExistingScanUpdates.Checked);
        }

        // Restore the states from before
        private void ReadSavedCheckState()
        {
            // Setting this fires CheckedChanged, which copies the state into the removal checkbox
            // and sets its enabled state; the next line then overwrites only the checked state, so
            // this order is needed to restore both saved values.
            this.checkBoxUpdateScans.Checked = OptionsManager.GetBool(c_checkBoxUpdateScansPropKey, false);
            this.checkBoxRemoveExistingScanUpdates.Checked = OptionsManager.GetBool(c_checkBoxShowCuttingPlaneView, false);
        }

        private void OnRegistrationResultAvailable(RunToRefRunRegistrationProcessor proc, ILinear linearUnits)
        {
            // Finds the entry that is the processor's own options object; results from unknown
            // processors are ignored.
            var batchEntry = this._batchOptions.BatchEntries.FirstOrDefault(entry => ReferenceEquals(entry, proc.Options));
            if (batchEntry is null) { return; }

            batchEntry.Statistics = proc.Result;

            this.comboBoxSelectedJob.BeginUpdate();
            // Clearing the items drops the selection, so the first entry becomes selected whenever
            // there is one, which raises SelectedValueChanged and fills the value list.
            this.comboBoxSelectedJob.Items.Clear();
            this.comboBoxSelectedJob.Items.AddRange(((IEnumerable<object>)this._batchOptions.BatchEntries).ToArrayCast<object>());
            if (this.comboBoxSelectedJob.SelectedItem == null && this.comboBoxSelectedJob.Items.Count > 0)
            {
                this.comboBoxSelectedJob.SelectedItem = this.comboBoxSelectedJob.Items[0];
            }
            this.comboBoxSelectedJob.EndUpdate();
        }

        private void OnRegistrationStatusChanged(RunToRefRunRegistrationProcessor proc)
        {
            var batchEntry = this._batchOptions.BatchEntries.FirstOrDefault(entry => ReferenceEquals(entry, proc.Options));
            if (batchEntry is null) { return; }
            // Repeated reports of the same status are ignored, so the grid is refreshed only on an
            // actual change.
            if (batchEntry.Status == proc.Status) { return; }

            var converter = new Brimeto.Properties.EnumConverter(typeof(JobStatus));
            batchEntry.Status = proc.Status;
            // The status text is the enum converter's invariant string for the new status, shown
            // in the grid's status column.
            batchEntry.StatusMessage = converter.ConvertToInvariantString(batchEntry.Status);
            // Send blocks the reporting worker until the UI thread has rebuilt the grid.
            this._syncContext.Send(_ => this.UpdateDataGridView(), null);
        }

        private ListViewItem CreateListViewItem(RmsEntry rmsEntry, ILinear linearUnits)
        {
            // The entry is kept in Tag so the selection handler can read its timestamp.
            return new ListViewItem(rmsEntry.GetFormattedValues(linearUnits, false)) { Tag = rmsEntry };
        }

        private void SetControlsEnabled(bool enabled)
        {
            // Marshalled through Send so it can be called from any thread; _controlsEnabled is
            // updated with the controls so JobInfoHasChanged follows the same state.
            this._syncContext.Send(_ =>
            {
                this._controlsEnabled = enabled;
                this.Ok.Enabled = enabled;
                this.textBoxJobName.Enabled = enabled;
                this.comboBoxReferenceRun.Enabled = enabled;
                this.comboBoxAdjustedRun.Enabled = enabled;
                this.buttonAdd.Enabled = enabled;
                this.buttonJobDownButton.Enabled = enabled;
                this.buttonJobUpButton.Enabled = enabled;
                this.buttonShowChart.Enabled = enabled;
                this.buttonRemoveJob.Enabled = enabled;
                this.checkBoxUpdateScans.Enabled = enabled;
                this.checkBoxRemoveExistingScanUpdates.Enabled = enabled;
                this.comboBoxSelectedJob.Enabled = enabled;
            }, null);
        }

        private void JobInfoHasChanged(object sender, ListChangedEventArgs e)
        {
            if (this._controlsEnabled)
            {
                // Ok is enabled only while the batch holds at least one job; the sender is the
                // entry binding source.
                this.Ok.Enabled = ((BindingSource)sender).Count > 0;
            }
        }

        private void CreateOverlayMarker(Point3D pt, string name = "")
        {
            // Only one marker exists at a time: the previous one under the same id is removed
            // first, and both marker colors use the cursor color.
            RemoveOverlayMarker();
            int color1 = InputSettings.CursorColor.ToArgb();
            int color2 = color1;
            var newOverlay = new OverlayBag(this._overlayGuid);
            newOverlay.AddMarker(pt, GraphicMarkerTypes.LargeDirectionalGlyph, color1, name, color2, 0.95f, 20);
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(ViewHelper.ViewsForOverlay, newOverlay);
        }

        private void RemoveOverlayMarker()
        {
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this._overlayGuid);
        }

        private void DeHighlightChartFromDataGridViewImport()
        {
            // Nothing happens without entries; otherwise the temporary colors of all trajectory
            // versions of every job's runs are cleared and the project recalculated.
            if (this._batchOptions is null || !this._batchOptions.BatchEntries.Any()) { return; }

            foreach (var runRunwiseRunRegistrationOptions in this._batchOptions.BatchEntries)
            {
                foreach (var run in runRunwiseRunRegistrationOptions.AdjustedRun.AllTrajectoryVersions.Union(runRunwiseRunRegistrationOptions.ReferenceRun.AllTrajectoryVersions))
                {
                    this.UnhighlightTrajectoryVersion(run);
                }
            }

            this._batchOptions.Project.Calculate(false);
        }

        private bool HighlightTrajectoryVersion(TrajectoryVersion traj, Color color)
        {
            // Returns true only when the color actually changed; an unchanged color skips the
            // layer and redraw steps. The layer is made visible so the colored trajectory shows.
            if (traj?.Run is null) { return false; }
            if (traj.Run.TemporaryColor != color)
            {
                traj.Run.TemporaryColor = color;
            }
            else
            {
                return false;
            }
            traj.Layer.Visible = true;
            traj.MarkGraphicsDirty();
            return true;
        }

        private bool UnhighlightTrajectoryVersion(TrajectoryVersion traj)
        {
            // Returns false when no temporary color was set; a hidden layer returns true without
            // marking graphics dirty.
            if (traj?.Run is null) { return false; }
            if (traj.Run.TemporaryColor != Color.Empty)
            {
                traj.Run.TemporaryColor = Color.Empty;
            }
            else
            {
                return false;
            }
            if (!traj.Layer.Visible) { return true; }
            traj.Layer.Visible = true;
            traj.MarkGraphicsDirty();
            return true;
        }

        private void ValidateOptions()
        {
            if (this._batchOptions is null || !this._batchOptions.BatchEntries.Any()) { return; }

            foreach (var entry in this._batchOptions.BatchEntries)
            {
                // Adjusted runs become red and reference runs green, and later entries win: a run
                // adjusted in the first job and used as reference in the second ends up green.
                this.HighlightTrajectoryVersion(entry.AdjustedRun.ActiveTrajectoryVersion, Color.Red);
                this.HighlightTrajectoryVersion(entry.ReferenceRun.ActiveTrajectoryVersion, Color.Green);
            }

            this._batchOptions.Project.Calculate(false);
        }

        private void GeneratePersistentMenu()
        {
            // Runs the three named commands in this sequence.
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("RunRegistrationBatchPersistentMenu");
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("RunRegistrationBatchViewCommand");
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("RunRegistrationBatchRefreshCommand");
        }

        private bool isBatchRunning
        {
            get
            {
                // Cancelling counts as running, so pressing Cancel again during cancellation asks
                // once more instead of closing.
                return this._batchProcessingManager is not null && (this._batchProcessingManager.Status == JobStatus.Cancelling ||
                                                                    this._batchProcessingManager.Status == JobStatus.Running    ||
                                                                    this._batchProcessingManager.Status == JobStatus.Waiting    ||
                                                                    this._batchProcessingManager.Status == JobStatus.Paused);
            }
        }

        private void BindScans(IEnumerable<GeneratedScan> scans)
        {
            // Does nothing once the dialog is disposed or when there are no scans.
            if (this.IsDisposed) { return; }

            if (scans == null || !scans.Any())
            {
                return;
            }
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            var list = new List<ScanId>();

            // Collects the scan ids of the point clouds of every generated scan; scans without
            // point clouds add nothing.
            foreach (var scan in scans)
            {
                var pointClouds = scan.GetPointCloudScans(project.Concordance);

                if (pointClouds != null)
                {
                    list.AddRange(pointClouds.Select(i => ((IExternalObjectProvider)((IPrimaryIntegratorHost<IPointCloudScanIntegration>)i).Integration).Provide<ScanId>()));
                }
            }

            var changed = false;
            var typeVisibleList = new List<Tuple<Guid, bool>>();

            // Walks every total station scan in the project's raw data, recording its type id and
            // whether its scan id is among the generated ones.
            foreach (RawDataBlock item in RawDataContainer.ProvideRawDataContainer(project).RawDataBlocks)
            {
                foreach (var imitation in item.AllObjects)
                {
                    if (imitation is not RDTotalStation station)
                    {
                        continue;
                    }
                    if (!station.Scans.Any()) { continue; }

                    foreach (Brimeto.Vce.Data.Scanning.PointCloudScan scan in station.Scans)
                    {
                        var visible = list.Contains(((IExternalObjectProvider)((IPrimaryIntegratorHost<IPointCloudScanIntegration>)scan).Integration).Provide<ScanId>());

                        // Several scans can share a type id; because tuples are applied in order,
                        // the last scan of a type decides. Example: if the first scan of a type is
                        // listed and the second is not, the type ends hidden.
                        typeVisibleList.Add(new Tuple<Guid, bool>(scan.ImitationTypeGuid, visible));
                    }
                }
            }

            var viewFilterCollection    = (ViewFilterCollection)project.GetMemberContainer(MandatoryContainers.ViewFilters);
            var imitationTypeCollection = (ImitationEntityTypeCollection)project.GetMemberContainer(MandatoryContainers.ImitationEntityTypes);

            foreach (var typeVisible in typeVisibleList)
            {
                var parent = imitationTypeCollection.Lookup(typeVisible.Item1);
                if (parent == null) { continue; }

                foreach (IViewFilter viewFilter in viewFilterCollection)
                {
                    if (viewFilter == null || viewFilter.IsReadOnly) { continue; }

                    // Each writable view filter gets an override for the type, created when
                    // missing, and its visibility set; read-only filters and unknown types are
                    // skipped.
                    var renderFilter = viewFilter.ImitationTypeOverrides[((IUnique)parent).SerialNumber];
                    if (renderFilter == null)
                    {
                        renderFilter = viewFilter.ImitationTypeOverrides.Add(((IUnique)parent).SerialNumber);
                    }

                    renderFilter.Visible = typeVisible.Item2;

                    changed = true;
                }
            }

            // changed is set for every override written, even when the visibility did not change;
            // the project is recomputed only then and only outside a running calculation loop.
            if (!changed) { return; }
            if (project.InCalculateLoop) { return; }
            ComputeProjectCmd.GetComputeProject().ComputeProject(this, false, true);
        }
    }
}
