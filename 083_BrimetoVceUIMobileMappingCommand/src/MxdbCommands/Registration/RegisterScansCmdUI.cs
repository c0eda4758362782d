/*
 * A WinForms command panel that registers a mobile mapping run's scans against georeferenced
 * control points picked in a grid. The constructor fills the run label and default name, builds
 * the grid columns and sets writable view filters so only the newest generated scan per scanner is
 * visible. In edit mode it also reloads the stored temporary pairs. OK builds RegistrationOptions
 * from the grid and starts a RegistrationProcessor job through MobileMappingJobAdapter; Apply
 * commits that job and closes, but only after a job was started or its results were loaded. Cancel
 * asks before discarding a started job or changed pairs, and Dispose removes the overlay geometry
 * keyed by viewFeedbackID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sde;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.UIManager;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;


namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class RegisterScansCmdUI : CommandUI
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelRunName;
        private System.Windows.Forms.Label runNameLabel;
        private System.Windows.Forms.GroupBox gbRegName;
        private System.Windows.Forms.TextBox tbRegName;
        private System.Windows.Forms.GroupBox gbPointSource;
        private System.Windows.Forms.ComboBox registrationTypeComboBox;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private GeoReferencedControlPoints geoReferencedControlPoints;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button applyButton;
        /// <summary>
        /// Set when OK starts a job or when LoadFinishedJobResults hands in a finished one; Apply
        /// and Cancel act on it, so it is null until one of those runs.
        /// </summary>
        private RegistrationProcessor registrationProcessor;
        private RegistrationOptions currentRegistrationOptions;
        /// <summary>
        /// True once a job has been started or its results loaded; it gates Apply and makes Cancel
        /// ask for confirmation.
        /// </summary>
        private bool isWeakClosing;
        /// <summary>
        /// Set by CreateOverlayGeometry when at least one view filter override was written; only
        /// then is the point cloud refreshed.
        /// </summary>
        private bool viewFiltersChanged;
        /// <summary>
        /// Fresh per panel; the overlay geometry registered under this id is removed again in
        /// ResetPointPairFeedback.
        /// </summary>
        private Guid viewFeedbackID;

        /// <summary>
        /// Wires OK to OnBtnApplySettingsClick (starts the job), applyButton to OnBtnApplyClick
        /// (commits it) and Cancel to OnBtnCancelClick; the layout is suspended while controls are
        /// added and resumed afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RegisterScansCmdUI));
            this.applyButton = new System.Windows.Forms.Button();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelRunName = new System.Windows.Forms.Panel();
            this.runNameLabel = new System.Windows.Forms.Label();
            this.gbRegName = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbRegName = new System.Windows.Forms.TextBox();
            this.gbPointSource = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.registrationTypeComboBox = new System.Windows.Forms.ComboBox();
            this.geoReferencedControlPoints = new GeoReferencedControlPoints();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panelRunName.SuspendLayout();
            this.gbRegName.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbPointSource.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.Add(this.applyButton);
            this.ButtonPanel.Controls.SetChildIndex(this.applyButton, 0);
            this.ButtonPanel.Controls.SetChildIndex(Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(Cancel, 0);
            componentResourceManager.ApplyResources(Cancel, "Cancel");
            Cancel.Click += OnBtnCancelClick;
            componentResourceManager.ApplyResources(Ok, "OK");
            Ok.TabStop = false;
            Ok.Click += OnBtnApplySettingsClick;
            componentResourceManager.ApplyResources(this.applyButton, "ApplyButton");
            this.applyButton.Name = "ApplyButton";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += OnBtnApplyClick;
            componentResourceManager.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.panelRunName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.gbRegName, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.gbPointSource, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.geoReferencedControlPoints, 0, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            componentResourceManager.ApplyResources(this.panelRunName, "panelRunName");
            this.panelRunName.Controls.Add(this.runNameLabel);
            this.panelRunName.Name = "panelRunName";
            componentResourceManager.ApplyResources(this.runNameLabel, "runNameLabel");
            this.runNameLabel.Name = "runNameLabel";
            componentResourceManager.ApplyResources(this.gbRegName, "gbRegName");
            this.gbRegName.Controls.Add(this.panel4);
            this.gbRegName.Name = "gbRegName";
            this.gbRegName.TabStop = false;
            componentResourceManager.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.tbRegName);
            this.panel4.Name = "panel4";
            componentResourceManager.ApplyResources(this.tbRegName, "tbRegName");
            this.tbRegName.Name = "tbRegName";
            componentResourceManager.ApplyResources(this.gbPointSource, "gbPointSource");
            this.gbPointSource.Controls.Add(this.panel6);
            this.gbPointSource.Name = "gbPointSource";
            this.gbPointSource.TabStop = false;
            componentResourceManager.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.registrationTypeComboBox);
            this.panel6.Name = "panel6";
            componentResourceManager.ApplyResources(this.registrationTypeComboBox, "registrationTypeComboBox");
            this.registrationTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registrationTypeComboBox.FormattingEnabled = true;
            this.registrationTypeComboBox.Name = "registrationTypeComboBox";
            componentResourceManager.ApplyResources(this.geoReferencedControlPoints, "geoReferencedControlPoints");
            this.geoReferencedControlPoints.Name = "geoReferencedControlPoints";
            componentResourceManager.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableLayoutPanel);
            this.panel1.Name = "panel1";
            componentResourceManager.ApplyResources(this, "$this");
            base.Controls.Add(this.panel1);
            this.Name = "RegisterScansCmdUI";
            base.Controls.SetChildIndex(this.ButtonPanel, 0);
            base.Controls.SetChildIndex(this.panel1, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelRunName.ResumeLayout(false);
            this.panelRunName.PerformLayout();
            this.gbRegName.ResumeLayout(false);
            this.gbRegName.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.gbPointSource.ResumeLayout(false);
            this.gbPointSource.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Null until a job has been started or loaded.
        /// </summary>
        internal IMobileMappingJob CurrentJob => this.registrationProcessor;

        public TrajectoryVersion CurrentTrajectoryVersion => ((RegisterScansCmd)Command).CurRegistrationInput.SelectedTrajectory;

        public MobileMappingRun2 CurrentRun => ((RegisterScansCmd)Command).CurRegistrationInput.SelectedTrajectory.Run;

        /// <summary>
        /// The 'as' cast yields null when the input's registration is of another type, which every
        /// caller treats as "nothing to edit".
        /// </summary>
        private Brimeto.Vce.Data.MobileMapping.Traceability.Registration CurrentRegistration => ((RegisterScansCmd)Command).CurRegistrationInput.Registration as Brimeto.Vce.Data.MobileMapping.Traceability.Registration;

        public RegisterScansCmdUI() : this(null)
        {
        }

        public RegisterScansCmdUI(ICommand cmd) : base(cmd)
        {
            // The id must exist before any overlay geometry is created or removed under it.
            this.viewFeedbackID = Guid.NewGuid();
            // Controls must be created before the following lines fill them.
            this.InitializeComponent();
            this.isWeakClosing = false;
            this.runNameLabel.Text = string.Concat(StrongTable.RegisterScans_SelectedRun, " ", CurrentRun.Name);
            geoReferencedControlPoints.Scope = RegistrationScope.Mission;
            this.geoReferencedControlPoints.SetRelatedEntity(((RegisterScansCmd)Command).CurRegistrationInput.SelectedTrajectory);
            // A default name is only generated when the run belongs to a mission; otherwise the
            // user must type one.
            if (CurrentRun.ContainingMission != null)
            {
                var registrationName = new RegistrationName(CurrentRun, RegistrationType.Scans);
                this.tbRegName.Text = registrationName.DefaultRegistrationName;
            }
            else
            {
                this.tbRegName.Text = string.Empty;
            }
            // Grid columns are added before FillTemporaryPairsInGrid populates rows that use them.
            this.InitializeGeoreferencedControlPointsGrid();
            this.AddCorrectRegistrationRunMenuItem();
            this.ComboBoxRegistrationType();
            this.CausesValidation = false;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            // The delegate reads the text box at call time, so later edits to the name change the
            // prefix of newly named target points.
            this.geoReferencedControlPoints.TargetPointNamePrefix = PrefixAction;
            // Only edit mode with an existing registration preloads pairs; a new registration
            // starts with an empty grid.
            if (CurrentRegistration != null && ((RegisterScansCmd)Command).CurRegistrationInput.Mode == RegistrationMode.Edit)
            {
                this.FillTemporaryPairsInGrid(CurrentRegistration);
            }
        }

        private void OnBtnApplySettingsClick(object sender, EventArgs e)
        {
            var empty = string.Empty;
            // IsJobBusy reports through its out value why another job blocks this one; nothing is
            // built while it is busy.
            if (MobileMappingJobAdapter.IsJobBusy(out empty))
            {
                VceMessageBox.ShowError(empty);
                return;
            }
            // The trimmed name is used both as the registration name and to generate the control
            // point list.
            var name = this.tbRegName.Text.Trim();
            var list = this.geoReferencedControlPoints.GenerateControlPointList(name);
            var registrationOptions = new RegistrationOptions
            {
                Mission = ((RegisterScansCmd)Command).SelectedMissionMember?.ContainingMission,
                Run = CurrentRun,
                ControlPoints = list,
                RegistrationName = name,
                RegistrationType = ((RegistrationTypeItem)this.registrationTypeComboBox.SelectedItem).RegistrationType
            };
            this.currentRegistrationOptions = registrationOptions;
            // Set after the initializer because it comes from the command's registration input
            // rather than the UI.
            this.currentRegistrationOptions.InputTrajectory = ((RegisterScansCmd) Command).CurRegistrationInput.InputTrajectory;
            var registrationProcessor = new RegistrationProcessor(this.currentRegistrationOptions);
            // Completion is routed to the command, which can later pass the finished processor
            // back through LoadFinishedJobResults.
            registrationProcessor.JobCompleted =
                ((RegisterScansCmd)Command).RegistrationJobCompleted;
            registrationProcessor.DisplayError = DisplayDelegate;
            this.registrationProcessor = registrationProcessor;
            var mobileMappingJobAdapter
                = new MobileMappingJobAdapter(this.registrationProcessor, TheOffice.CurrentProject.VceCoreProject);
            string message;
            // On failure the processor stays assigned but isWeakClosing stays false, so Apply
            // still does nothing and Cancel does not cancel a job.
            if (!mobileMappingJobAdapter.PrepareJob(out message))
            {
                VceMessageBox.ShowError(message);
                return;
            }
            // Apply stays disabled while the job runs; LoadFinishedJobResults re-enables it.
            this.applyButton.Enabled = false;
            this.isWeakClosing = true;
            ((IExecuteCommandProcessor) TheOffice.CommandProcessor).ExecuteCommand("SwitchToDetailsView");
            mobileMappingJobAdapter.StartJob();
        }

        private void OnBtnApplyClick(object sender, EventArgs e)
        {
            // Without a started or loaded job there is nothing to apply, so the click is ignored.
            if (this.isWeakClosing)
            {
                this.registrationProcessor.ApplyJob();
                CloseCommand();
            }
        }

        private void OnBtnCancelClick(object sender, EventArgs e)
        {
            // With no job and no pair changes the panel closes without asking.
            if (this.isWeakClosing || HasPairChanges())
            {
                var result = VceMessageBox.Show(StrongTable.RegisterScans_DiscardPickedPoints,
                    StrongTable.RegisterScans_SavePairsTitle, MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Yes:
                        // Yes discards: a started job is cancelled, with IsClosing raised on the
                        // grid only for the duration of CancelJob. No closes without cancelling,
                        // and Cancel keeps the panel open.
                        if (this.isWeakClosing)
                        {
                            this.geoReferencedControlPoints.IsClosing = true;
                            this.registrationProcessor.CancelJob();
                            this.geoReferencedControlPoints.IsClosing = false;
                        }
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            CloseCommand();
        }

        /// <summary>
        /// Takes over a finished processor: the grid shows its control points together with its
        /// result, and Apply, OK and the grid are enabled so the result can be committed or rerun.
        /// </summary>
        internal void LoadFinishedJobResults(RegistrationProcessor processor)
        {
            this.registrationProcessor = processor;
            this.geoReferencedControlPoints.Populate(processor.Options.ControlPoints, processor.Result);
            this.isWeakClosing = true;
            this.applyButton.Enabled = true;
            this.Ok.Enabled = true;
            this.geoReferencedControlPoints.Enabled = true;
            this.currentRegistrationOptions = processor.Options;
        }

        /// <summary>
        /// Returns the first selected member that is a mobile mapping mission member, or null when
        /// there is no project or no such selection.
        /// </summary>
        public static IMobileMappingMissionMember GetSelectedMissionMember()
        {
            var project = TheOffice.CurrentProject?.VceCoreProject;
            return !(project != null)
                ? null
                : GlobalSelection.SelectedMembers(project).OfType<IMobileMappingMissionMember>().FirstOrDefault();
        }

        public void ResetPointPairFeedback()
        {
            TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.viewFeedbackID);
        }

        /// <summary>
        /// Adds the UseXY, UseZ, AsCheck and Target columns in that order; the third argument of
        /// each call is the column's name. Delegate.Combine appends OnResetValuesEvent and keeps
        /// any handler already set.
        /// </summary>
        private void InitializeGeoreferencedControlPointsGrid()
        {
            this.geoReferencedControlPoints.AddCheckBoxColumn(StrongTable.RegisterScansCmdUI_UseXY,
                StrongTable.RegisterScansCmdUI_UseXY, "registrationDlg_Col_UseXY");
            this.geoReferencedControlPoints.AddCheckBoxColumn(StrongTable.RegisterScansCmdUI_UseZ,
                StrongTable.RegisterScansCmdUI_UseZ, "registrationDlg_Col_UseZ");
            this.geoReferencedControlPoints.AddCheckBoxColumn(StrongTable.RegisterScansCmdUI_AsCheck,
                StrongTable.RegisterScansCmdUI_AsCheck, "registrationDlg_Col_IsCheckPoint");
            this.geoReferencedControlPoints.AddGridTextColumn(StrongTable.GeoReferencedControlPoints_Target,
                StrongTable.GeoReferencedControlPoints_Target, "registrationDlg_Col_Target",
                DataGridViewAutoSizeColumnMode.AllCells);

            this.geoReferencedControlPoints.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            this.geoReferencedControlPoints.ResetValuesAction =
                (EventHandler)Delegate.Combine(this.geoReferencedControlPoints.ResetValuesAction,
                    new EventHandler(OnResetValuesEvent));
        }

        /// <summary>
        /// The job may report errors from another thread; Invoke shows the box on the UI thread and
        /// waits for it.
        /// </summary>
        private void DisplayDelegate(IMobileMappingJob owner, string message)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => { VceMessageBox.ShowError(message); }));
                return;
            }

            VceMessageBox.ShowError(message);
        }

        /// <summary>
        /// Only builds the view filter visibility for the current trajectory version.
        /// </summary>
        private void AddCorrectRegistrationRunMenuItem()
        {
            CreateOverlayGeometry(CurrentTrajectoryVersion);
        }

        /// <summary>
        /// Per scanner, keeps the point cloud scan with the highest SerialNumber among the
        /// trajectory's generated scans. Then every total station scan in the raw data is made
        /// visible in each writable view filter if its ScanId is among those, and hidden otherwise.
        /// Example: scanner A with generated scans of serial 3 and 7 keeps only 7, so only the raw
        /// scan matching 7 stays visible.
        /// </summary>
        private void CreateOverlayGeometry(TrajectoryVersion mrrv)
        {
            var list = new List<ScanId>();
            var generatedScans = mrrv.GeneratedScans;
            // Distinct scanner ids of the generated scans.
            foreach (var i in from i in generatedScans
                group i by i.MobileMappingScannerId
                into j
                select j.Key)
            {
                var enumerable = from a in generatedScans
                    where a.MobileMappingScannerId == i
                    select a;
                var project = TheOffice.CurrentProject.VceCoreProject;
                var source = from a in enumerable
                    from k in a.GetPointCloudScans(project.Concordance)
                    orderby k.SerialNumber descending
                    select k;
                // Null when a scanner's scans have no point cloud scans; that scanner then
                // contributes nothing.
                var pointCloudScan = source.FirstOrDefault();
                if (pointCloudScan != null)
                {
                    list.Add(pointCloudScan.Integration.Provide<ScanId>());
                }
            }

            var scanImitationTypes = new List<Tuple<Guid, bool>>();
            foreach (var rawDataBlock in RawDataContainer.ProvideRawDataContainer(TheOffice.CurrentProject.VceCoreProject)
                .RawDataBlocks)
            {
                foreach (var obj in rawDataBlock.AllObjects)
                {
                    var rdTotalStation = obj as RDTotalStation;
                    if (rdTotalStation == null || !rdTotalStation.Scans.Any())
                    {
                        continue;
                    }

                    foreach (Brimeto.Vce.Data.Scanning.PointCloudScan scan in rdTotalStation.Scans)
                    {
                        var isGeneratedScan = list.Contains(scan.Integration.Provide<ScanId>());
                        // Pairs the scan's imitation type with whether it should be visible;
                        // several scans sharing a type each write the same override, so the last
                        // one wins.
                        scanImitationTypes.Add(new Tuple<Guid, bool>(scan.ImitationTypeGuid, isGeneratedScan));
                    }
                }
            }

            var project2 = TheOffice.CurrentProject.VceCoreProject;
            var viewFilters = (EntityContainerBase)project2.GetMemberContainer(MandatoryContainers.ViewFilters);
            var imitationTypes = (ImitationEntityTypeCollection)project2.GetMemberContainer(MandatoryContainers.ImitationEntityTypes);
            foreach (var i in scanImitationTypes)
            {
                // Types missing from the project's collection are skipped.
                var imitationType = imitationTypes.Lookup(i.Item1);
                if (imitationType == null)
                {
                    continue;
                }

                foreach (var viewFilter in viewFilters)
                {
                    if (viewFilter == null)
                    {
                        continue;
                    }

                    if (((IViewFilter)viewFilter).IsReadOnly)
                    {
                        continue;
                    }

                    // An override is created when the filter has none for this type yet, so
                    // visibility is always set explicitly.
                    var typeBasedRendering = ((IViewFilter)viewFilter).ImitationTypeOverrides[imitationType.SerialNumber];
                    if (typeBasedRendering == null)
                    {
                        typeBasedRendering =
                            ((IViewFilter)viewFilter).ImitationTypeOverrides.Add(imitationType.SerialNumber);
                    }

                    typeBasedRendering.Visible = i.Item2;
                    this.viewFiltersChanged = true;
                }
            }

            if (this.viewFiltersChanged)
            {
                // IsExclusive is cleared only around the RefreshPointCloud call and restored only
                // if it was set before.
                var isExclusive = Command.IsExclusive;
                if (isExclusive)
                {
                    Command.IsExclusive = false;
                }

                ((IExecuteCommandProcessor)TheOffice.CommandProcessor).ExecuteCommand("RefreshPointCloud", false);

                if (isExclusive)
                {
                    Command.IsExclusive = true;
                }
            }
        }

        private void ComboBoxRegistrationType()
        {
            registrationTypeComboBox.Items.Clear();
            registrationTypeComboBox.Items.AddRange(RegistrationTypeItem.RegistrationTypeItemList);

            // The first listed registration type is the default; FillTemporaryPairsInGrid may
            // select another.
            registrationTypeComboBox.SelectedIndex = 0;
        }

        private void FillTemporaryPairsInGrid(Brimeto.Vce.Data.MobileMapping.Traceability.Registration reg)
        {
            // The grid is cleared first, so a null registration leaves it empty.
            this.geoReferencedControlPoints.Cleanup(true);
            if (reg == null)
            {
                return;
            }

            var list = new List<RegistrationPointPair>();
            // Only valid temporary pairs are loaded, newest SerialNumber first, with the check
            // flag derived from the point type.
            var regPoint = from i in reg.Clone().OfType<RelatedRegistrationPoints>()
                where i.IsTemporaryPairValid
                orderby i.SerialNumber descending
                select i;
            foreach (var i in regPoint)
            {
                var item = new RegistrationControlPoint(i.ControlPoint, null)
                {
                    UseXY = i.UseXY,
                    UseZ = i.UseZ,
                    AsCheck = i.PointType == RegistrationPointType.Check
                };
                list.Add(new RegistrationPointPair(item, i.TargetTempCoord));
            }

            this.geoReferencedControlPoints.Enabled = true;
            this.geoReferencedControlPoints.Populate(list, null);
            this.ComboBoxRegistrationType();
            var registrationTypeItem = (from RegistrationTypeItem rt in registrationTypeComboBox.Items
                where rt.RegistrationType == reg.RegistrationType
                select rt).FirstOrDefault();
            // With no matching type FirstOrDefault gives null, IndexOf returns -1 and the combo
            // box is left with no selection.
            registrationTypeComboBox.SelectedIndex = registrationTypeComboBox.Items.IndexOf(registrationTypeItem);
        }

        /// <summary>
        /// Compares the grid's temporary pairs with the current registration's valid points: empty
        /// grid and no registration is unchanged; pairs without a registration, a different count,
        /// a control point missing by SerialNumber, or a moved target position is a change.
        /// Example: two pairs versus two stored points with one target moved returns true.
        /// </summary>
        private bool HasPairChanges()
        {
            var list = this.geoReferencedControlPoints.GenerateTemporaryPointList();
            // Null when there is no current registration; otherwise a deferred query re-evaluated
            // by each Count and FirstOrDefault below.
            var relatedPoints = CurrentRegistration?.OfType<RelatedRegistrationPoints>()
                .Where((RelatedRegistrationPoints i) => i.IsValid);
            if (list.Count == 0 && relatedPoints == null)
            {
                return false;
            }

            if (list.Count > 0 && relatedPoints == null)
            {
                return true;
            }

            if (list.Count != relatedPoints.Count())
            {
                return true;
            }

            foreach (var item in list)
            {
                var curRegPoint = item;
                var relatedRegistrationPoints = relatedPoints.FirstOrDefault(a =>
                    a.ControlPoint.SerialNumber == curRegPoint.ControlPoint.SerialNumber);
                if (relatedRegistrationPoints == null)
                {
                    return true;
                }

                var position = relatedRegistrationPoints.Target.Position;
                if (!position.Equals(curRegPoint.TargetCoordinate.Position))
                {
                    return true;
                }
            }

            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.tbRegName.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // The guard lets the overlay removal run only once even if Dispose is called again.
            if (base.IsDisposed)
            {
                return;
            }

            ResetPointPairFeedback();

            base.Dispose(disposing);
        }

        private string PrefixAction()
        {
            // Returns the untrimmed text, unlike the trimmed name used when the job is built.
            return this.tbRegName.Text;
        }

        private void OnResetValuesEvent(object sender, EventArgs e)
        {
            // Restores the stored pairs only in edit mode with an existing registration; otherwise
            // this handler does nothing.
            if (CurrentRegistration != null && ((RegisterScansCmd)Command).CurRegistrationInput.Mode == RegistrationMode.Edit)
            {
                FillTemporaryPairsInGrid(CurrentRegistration);
            }
        }
    }
}
