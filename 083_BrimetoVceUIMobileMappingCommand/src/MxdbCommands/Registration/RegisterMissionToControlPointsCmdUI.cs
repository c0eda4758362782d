/*
 * Drives a form where the user pairs control points with picked targets across the runs of one
 * mission trajectory, then runs a mission registration job and either applies or cancels its
 * result. The constructor reads the command's current RegistrationInput, configures the control
 * point view and, when editing values, loads the existing registration into the grid. Ok_Click
 * turns the grid into MissionRegistrationOptions and starts a MissionRegistrationProcessor through
 * MobileMappingJobAdapter. Once LoadFinishedJobResults receives a finished processor, _isClosing
 * becomes true, and only then does the open button apply the job and Cancel cancel it. With no
 * loaded result, Cancel just closes, asking first if the picks changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sde;
using Brimeto.Vce.Adapters.Client;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class RegisterMissionToControlPointsCmdUI : CommandUI
    {
        /// <summary>
        /// Base of generated registration names; GetRegistrationGeneratedName appends a serial and
        /// ".trg", giving e.g. "RegTemp_1.trg".
        /// </summary>
        private const string MxdbTempNamePrefix = "RegTemp_";
        /// <summary>
        /// Set by Ok_Click when a job starts and replaced by LoadFinishedJobResults; save and
        /// cancel touch it only while _isClosing is true.
        /// </summary>
        private MissionRegistrationProcessor _missionRegistrationJob;
        private MissionRegistrationOptions _options;
        /// <summary>
        /// True only after LoadFinishedJobResults has run and until the next Ok_Click; it decides
        /// whether save and cancel act on a job result.
        /// </summary>
        private bool _isClosing;
        /// <summary>
        /// Fixed for the life of the form; ResetPointPairFeedback removes the overlay geometry
        /// stored under this key.
        /// </summary>
        private Guid overlayGeometryGuid = Guid.NewGuid();

        /// <summary>
        /// Gets the current running MobileMappingJob.
        /// </summary>
        internal IMobileMappingJob CurrentJob => _missionRegistrationJob;

        /// <summary>
        /// Each read casts Command again, so every property below depends on the command being a
        /// RegisterMissionToControlPointsCmd.
        /// </summary>
        private RegistrationInput CurrentInput { get => ((RegisterMissionToControlPointsCmd)Command).CurRegistrationInput; }
        private RegistrationBase CurrentRegistration { get => CurrentInput.Registration; }
        /// <summary>
        /// The mission comes from the input trajectory, not from the current selection.
        /// </summary>
        public MobileMappingMission Mission { get => CurrentInput.InputTrajectory.ContainingMission; }
        private TrajectoryVersion InputTrajectory { get => CurrentInput.InputTrajectory; }
        private IEnumerable<GeneratedScan> MissionScans { get => this.Mission.RelatedScans; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RegisterMissionToControlPointsCmdUI() : this(null)
        {
        }

        /// <summary>
        /// Constructor with command object reference.
        /// </summary>
        /// <param name="cmd"></param>
        public RegisterMissionToControlPointsCmdUI(Interfaces.ICommand cmd) : base(cmd)
        {
            // Must run first because it creates fGeoReferencedControlPoints and the other controls
            // used below.
            InitializeComponent();

            // The view is configured before CreateOrUpdateRegistration so that loaded pairs are
            // handled with these settings.
            GeoReferencedControlPoints registrationPointsView = fGeoReferencedControlPoints;
            registrationPointsView.AllowPairDuplicates = true;
            registrationPointsView.EnableMultipleTargetPicking = true;
            registrationPointsView.Scope = Data.MobileMapping.Registration.RegistrationScope.AllRuns;
            registrationPointsView.SetRelatedEntity(CurrentInput.InputTrajectory);
            // Fills the grid only when an existing MissionRegistration is being edited; a new
            // registration starts empty.
            this.CreateOrUpdateRegistration();
            string missionName = CurrentInput.InputTrajectory.ContainingMission.Name;
            _isClosing = false;
            this.headerLabel.Text = StrongTable.RegisterMissionToControlPoints_SelectedMission + " " + missionName;
            this.registrationNameTextBox.Text = this.GetRegistrationGeneratedName();
            InitializeRegistrationPointsGrid();
            InitializeRegistrationTypeComboBox();
            // With validation disabled, moving focus, such as to Cancel, does not raise validation
            // on the child controls.
            this.CausesValidation = false;
            AutoValidate = AutoValidate.Disable;
            // A method group, so the prefix is read from the name box each time it is needed and
            // follows later edits.
            registrationPointsView.TargetPointNamePrefix = this.GetTargetPointNamePrefix;
        }

        private void InitializeRegistrationPointsGrid()
        {
            fGeoReferencedControlPoints.AddCheckBoxColumn(StrongTable.RegisterScansCmdUI_UseXY, StrongTable.RegisterScansCmdUI_UseXY, "UseXY");
            fGeoReferencedControlPoints.AddCheckBoxColumn(StrongTable.RegisterScansCmdUI_UseZ, StrongTable.RegisterScansCmdUI_UseZ, "UseZ");
            fGeoReferencedControlPoints.AddCheckBoxColumn(StrongTable.RegisterScansCmdUI_AsCheck, StrongTable.RegisterScansCmdUI_AsCheck, "AsCheck");
            fGeoReferencedControlPoints.AddGridTextColumn(StrongTable.GeoReferencedControlPoints_Target, StrongTable.GeoReferencedControlPoints_Target, "Target", DataGridViewAutoSizeColumnMode.AllCells);
            fGeoReferencedControlPoints.AddGridTextColumn(StrongTable.RegisterMissionToControlPoints_Run, StrongTable.RegisterMissionToControlPoints_Run, "Run", DataGridViewAutoSizeColumnMode.AllCells);
            fGeoReferencedControlPoints.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            // The designer set this action to null, so this is the only subscriber.
            fGeoReferencedControlPoints.ResetValuesAction += this.OnResetValues;
        }

        private void CreateOrUpdateRegistration()
        {
            // Both checks are needed: a missing registration or any mode other than ValuesChange
            // leaves the grid as built.
            if (this.CurrentRegistration != null && CurrentInput.Mode == RegistrationMode.ValuesChange)
            {
                MissionRegistration mreg = this.CurrentRegistration as MissionRegistration;
                if (mreg != null)
                {
                    this.LoadFromMissionRegistration(mreg);
                }
            }
        }

        private void OnResetValues(object sender, EventArgs e)
        {
            if (this.CurrentRegistration != null && ((RegisterScansCmd)Command).CurRegistrationInput.Mode == RegistrationMode.ValuesChange)
            {
                MissionRegistration mreg = this.CurrentRegistration as MissionRegistration;
                if (mreg != null)
                {
                    this.LoadFromMissionRegistration(mreg);
                }
            }
        }

        private void LoadFromMissionRegistration(MissionRegistration registration)
        {
            // The grid is cleared before the null check, so a null registration leaves an empty
            // view.
            this.fGeoReferencedControlPoints.Cleanup(true);
            if (registration == null)
            {
                return;
            }

            List<RegistrationPointPair> missionRegistrationPoints = new List<RegistrationPointPair>();

            // Read origin registration points from existing registration.
            var origRegistration = registration.Clone();
            int pointIndex = 0;
            MobileMappingError relatedRunsError = default;

            // Only pairs with a valid temporary pair are read, newest serial number first; the
            // list is sorted again afterwards.
            foreach (var regpoints in origRegistration.OfType<RelatedRegistrationPoints>().Where(i => i.IsTemporaryPairValid).OrderByDescending(i => i.SerialNumber))
            {
                // relatedRunsError is shared by ref across all iterations, and the last argument
                // is true only for the first point read.
                var possibleRelatedRunItems = MissionRegistrationHelper.GetRefinedRelatedRuns(ref relatedRunsError, regpoints.ControlPoint, registration.InputTrajectory, pointIndex == 0);
                // Picks the run whose scan section (Item2.Item1) matches the scan that was
                // selected for this pair.
                var relatedRunItem = possibleRelatedRunItems.FirstOrDefault(a =>
                    a.Item2.Item1 == regpoints.SelectedSdeScanGuid);
                pointIndex += 1;

                RegistrationPointPair pair;
                // AsCheck is true when the stored point type is ControlPoint; the run and scan
                // section come from the matched run item.
                RegistrationControlPoint regControlPoint = new RegistrationControlPoint(regpoints.ControlPoint, relatedRunItem.Item1)
                {
                    AsCheck = regpoints.PointType == ScanCalibrationResultPointType.ControlPoint,
                    UseXY = regpoints.UseXY,
                    UseZ = regpoints.UseZ,
                    AssociatedScanSection = relatedRunItem.Item2
                };

                pair = new RegistrationPointPair(regControlPoint, regpoints.TargetTempCoord)
                {
                    SelectedScanGuid = regpoints.SelectedSdeScanGuid,
                    RunName = relatedRunItem.Item1.ToString(),
                    AssociatedScanSection = regControlPoint.AssociatedScanSection,
                };

                missionRegistrationPoints.Add(pair);
            }

            // Orders the pairs by RegistrationPointPair's own comparison, so grid order does not
            // follow the serial-number loop order.
            missionRegistrationPoints.Sort();

            this.fGeoReferencedControlPoints.Enabled = true;
            this.fGeoReferencedControlPoints.Populate(missionRegistrationPoints, null);

            this.InitializeRegistrationTypeComboBox();
            // If no item has the registration's type, IndexOf returns -1 and the combo box ends up
            // with no selection.
            var registrationTypeItem = this.registrationTypeComboBox.Items.Cast<RegistrationTypeItem>().FirstOrDefault(a => a.RegistrationType == registration.RegistrationType);
            this.registrationTypeComboBox.SelectedIndex = this.registrationTypeComboBox.Items.IndexOf(registrationTypeItem);
        }

        /// <summary>
        /// Compares the grid's temporary pairs with the current registration's valid pairs. No
        /// pairs on either side or an empty grid counts as unchanged, a count mismatch or a missing
        /// original as changed; otherwise each grid pair must find an original with the same
        /// control point serial and scan guid at an equal position. Example: three originals and
        /// three grid pairs with one target moved gives true.
        /// </summary>
        private bool RegistrationChanged   
        {
            get
            {
                var curRegPoints = fGeoReferencedControlPoints.GenerateTemporaryPointList();
                var origRegPoints = this.CurrentRegistration?.OfType<RelatedRegistrationPoints>().Where(i => i.IsValid);

                if (curRegPoints == null && origRegPoints == null)
                {
                    return false;
                }
                if (curRegPoints.Count == 0)
                {
                    return false;
                }
               
                if (!(curRegPoints.Count > 0 && origRegPoints == null)
                    && curRegPoints.Count == origRegPoints.Count())
                {
                    // Comare points
                    foreach (var curRegPoint in curRegPoints)
                    {
                        // Find running point in original registration.
                        var origPos = origRegPoints.FirstOrDefault(a =>
                                (a.ControlPoint.SerialNumber == curRegPoint.ControlPoint.SerialNumber)
                                && a.SelectedSdeScanGuid == curRegPoint.SelectedScanGuid)?.Target.Position;

                        // Check if there is no change.
                        if (origPos?.Equals(curRegPoint.TargetCoordinate.Position) != true)
                        {
                            return true;
                        }
                    }

                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Get genrated registration name.
        /// </summary>
        /// <returns></returns>
        private string GetRegistrationGeneratedName()
        {
            // Tries serials 1, 2, 3 and so on until no registration in the mission has that
            // trimmed name; with "RegTemp_1.trg" and "RegTemp_2.trg" present, it returns
            // "RegTemp_3.trg". Without a mission it returns an empty string.
            if (this.Mission != null)
            {
                bool isNameValid = false;
                uint currentRegistrationSerial = 1;
                string regTmpName;
                do
                {
                    regTmpName = MxdbTempNamePrefix + currentRegistrationSerial.ToString() + ".trg";
                    if (this.Mission.OfType<RegistrationBase>().All(a => a.Name.Trim() != regTmpName))
                    {
                        isNameValid = true;
                    }
                    else
                    {
                        currentRegistrationSerial += 1;
                    }
                } while (!isNameValid);
                
                return regTmpName;
            }

            return String.Empty;
        }

        private void InitializeRegistrationTypeComboBox()
        {
            this.registrationTypeComboBox.Items.Clear();
            // The list is rebuilt from scratch and the first type is selected each time this is
            // called.
            this.registrationTypeComboBox.Items.AddRange(RegistrationTypeItem.RegistrationTypeItemList);
            this.registrationTypeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows only the mission scans generated for the input trajectory and hides the others; it
        /// leaves visibility alone if either list is empty.
        /// </summary>
        private void UpdateScansVisibility()
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (this.MissionScans == null || !this.MissionScans.Any())
            {
                return;
            }

            if (this.InputTrajectory == null || !this.InputTrajectory.GeneratedMissionScans.Any())
            {
                return;
            }

            foreach (var scan in this.MissionScans)
            {
                scan.Visible = this.InputTrajectory.GeneratedMissionScans.Contains(scan);
            }
        }

        private string GetTargetPointNamePrefix()
        {
            return registrationNameTextBox.Text;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Attached scans are cleaned first, before the busy check can return.
            fGeoReferencedControlPoints.CleanAttachedScans(true);

            string errMsg;
            // Only one mobile mapping job may run; if another is busy its message is shown and
            // nothing is started.
            if (MobileMappingJobAdapter.IsJobBusy(out errMsg))
            {
                VceMessageBox.ShowError(errMsg);
                return;
            }

            var registrationName = registrationNameTextBox.Text.Trim();
            var controlPoints = fGeoReferencedControlPoints.GenerateControlPointList(registrationName);

            // The mission comes from the command's selected mission member, not from the Mission
            // property, and is null when no member is selected.
            this._options = new MissionRegistrationOptions()
            {
                Mission = ((RegisterMissionToControlPointsCmd)Command).SelectedMissionMember?.ContainingMission,
                ControlPoints = controlPoints,
                RegistrationName = registrationName,
                RegistrationType = (this.registrationTypeComboBox.SelectedItem as RegistrationTypeItem).RegistrationType,
                InputTrajectory = InputTrajectory,
            };

            // JobCompleted goes back to the command, and errors go through BeginDisplayError
            // because they may be raised off the UI thread.
            this._missionRegistrationJob = new MissionRegistrationProcessor(_options)
            {
                JobCompleted = ((RegisterMissionToControlPointsCmd)Command).RegistrationJobCompleted,
                DisplayError = this.BeginDisplayError,
            };

            var jobAdapter = new MobileMappingJobAdapter(_missionRegistrationJob, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

            // When preparation fails the message is shown and the form stays as it was.
            if (!jobAdapter.PrepareJob(out string errorMsg))
            {
                VceMessageBox.ShowError(errorMsg);
                return;
            }

            // The open button stays disabled and _isClosing false until LoadFinishedJobResults
            // delivers a result.
            openButton.Enabled = false;
            _isClosing = false;
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(BrimetoOffice.cmdMobileScanManager);
            jobAdapter.StartJob();
        }

        /// <summary>
        /// Applies the job and closes only when a finished result has been loaded; otherwise it
        /// only cleans attached scans.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            fGeoReferencedControlPoints.CleanAttachedScans(true);
            if (_isClosing)
            {
                _missionRegistrationJob.ApplyJob();
                CloseCommand();
            }

            return;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            fGeoReferencedControlPoints.CleanAttachedScans(true);

            // With a loaded result the job is cancelled, with the view's IsClosing flag set only
            // around CancelJob.
            if (_isClosing)
            {
                fGeoReferencedControlPoints.IsClosing = true;
                _missionRegistrationJob.CancelJob();
                fGeoReferencedControlPoints.IsClosing = false;
                CloseCommand();
                return;
            }

            // Without a result, the user is asked before discarding picks only when
            // RegistrationChanged reports a difference; No keeps the form open.
            if(this.RegistrationChanged)
            {
                var userInput = VceMessageBox.Show(StrongTable.RegisterScans_DiscardPickedPoints, StrongTable.RegisterScans_SavePairsTitle, MessageBoxButtons.YesNo);
                switch (userInput)
                {
                    case DialogResult.Yes:
                        this.CloseCommand();
                        break;
                    case DialogResult.No:
                        return;
                }
            }
            CloseCommand();
        }

        private void BeginDisplayError(IMobileMappingJob job, string errorMessage)
        {
            // Invoke blocks the calling thread until the message box has been shown on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    VceMessageBox.ShowError(errorMessage);
                }));

                return;
            }
            VceMessageBox.ShowError(errorMessage);
        }

        /// <summary>
        /// Takes over the finished processor and its options, repopulates the grid with the control
        /// points and the job result, then re-enables Ok and the open button and sets _isClosing so
        /// that save applies and Cancel cancels.
        /// </summary>
        internal void LoadFinishedJobResults(Brimeto.Vce.MobileMapping.Jobs.MissionRegistrationProcessor job)
        {
            this._missionRegistrationJob = job;
            this._options = job.Options;
            this.fGeoReferencedControlPoints.Enabled = true;

            // Focus changes are paused while populating and restored when disposed, so only the
            // last target pair is focused once afterwards.
            using (this.fGeoReferencedControlPoints.PauseTargetPairFocus())
            {
                this.fGeoReferencedControlPoints.Populate(job.Options.ControlPoints, job.Result);
            }

            this.fGeoReferencedControlPoints.FocusLastTargetPair();
            this.Ok.Enabled = true;
            this.openButton.Enabled = true;
            this._isClosing = true;
        }

        /// <summary>
        /// Returns the first mission member in the global selection of the current project, or null
        /// when there is no project or no such member.
        /// </summary>
        public static IMobileMappingMissionMember GetSelectedMissionMember()
        {
            var project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (project == null)
            {
                return null;
            }
            return Vce.Core.GlobalSelection.SelectedMembers(project).OfType<IMobileMappingMissionMember>().FirstOrDefault();
        }

        public void ResetPointPairFeedback()
        {
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayGeometryGuid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            registrationNameTextBox.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated disposal returns early, so the overlay is removed only once, before the
            // base class disposes the controls.
            if (this.IsDisposed)
            {
                return;
            }

            this.ResetPointPairFeedback();
            base.Dispose(disposing);
        }
     }
}
