namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using ViewHelper = Brimeto.Vce.UI.MobileMappingCommands.Utils.ViewHelper;
    using Point3D = Brimeto.Vce.Geometry.Point3D;

    using Brimeto.DiskIO;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Data.MobileMapping;
    using Brimeto.Vce.Data.MobileMapping.Time;
    using Brimeto.Vce.Data.MobileMapping.Traceability;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.GraphicsEngine;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.Interfaces.Units;
    using Brimeto.Vce.MobileMapping.Jobs;
    using Brimeto.Vce.UI.BaseCommands;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.MobileMappingCommands.Utils;
    using Brimeto.Vce.UI.UIManager;

    /// <summary>
    /// The register run to run command UI.
    /// </summary>
    public partial class RegisterRunToRunCmdUI : CommandUI
    {
        // Window controls.
        #region Window controls

        /// <summary>
        /// The tab control which contains the input and the result tab.
        /// </summary>
        private TabControl _optionsTabControl;

        /// <summary>
        /// The input options page, gives the user the option to select the adjusted and reference runs.
        /// </summary>
        private TabPage _inputTab;

        /// <summary>
        /// The table layout which contains all input options.
        /// </summary>
        private TableLayoutPanel _tableLayout01;

        /// <summary>
        /// The group box with the visualization options.
        /// </summary>
        private GroupBox _visualizationGroupBox;

        /// <summary>
        /// The checkbox which toggles the visualization of the result in a cutting plane view.
        /// </summary>
        private CheckBox _showCuttingPlaneViewCheckBox;

        /// <summary>
        /// The checkbox which toggles the update of the scans.
        /// </summary>
        private CheckBox _updateScansCheckBox;

        /// <summary>
        /// The group box which contains the description.
        /// </summary>
        private GroupBox _optionsGroupBox;

        /// <summary>
        /// The description text box.
        /// </summary>
        private TextBox _descriptionTextBox;

        /// <summary>
        /// The group box which contains the input of the reference run.
        /// </summary>
        private GroupBox _referenceRunGroupBox;

        /// <summary>
        /// The input of the reference run.
        /// </summary>
        private ComboBox _referenceRunComboBox;

        /// <summary>
        /// The group box which contains the input of the adjusted run.
        /// </summary>
        private GroupBox _adjustedRunGroupBox;

        /// <summary>
        /// The input for the adjusted run.
        /// </summary>
        private ComboBox _adjustedRunComboBox;

        /// <summary>
        /// The button which swaps the adjusted and the reference run.
        /// </summary>
        private Button _swapButton;

        /// <summary>
        /// The result page
        /// </summary>
        private TabPage _resultTab;

        /// <summary>
        /// The group box which contains the result chart.
        /// </summary>
        private GroupBox _chartGroupBox;

        /// <summary>
        /// The group box which contains the result list.
        /// </summary>
        private GroupBox _resultListViewGroupBox;

        /// <summary>
        /// The chart results.
        /// </summary>
        private Chart _chartResult;

        /// <summary>
        /// The result list view.
        /// </summary>
        private ListView _mmRmsListView;

        /// <summary>
        /// The output list columns.
        /// </summary>
        private ColumnHeader _nameColumn, _rmsColumn, _nrColumn, _timeColumn;
        #endregion

        #region Key names

        /// <summary>
        /// The key name for the update scans flag.
        /// </summary>
        private const string UpdateScansKey = "MMRun2Run_UpdateScans";

        /// <summary>
        /// The key name for the show cutting plane view flag.
        /// </summary>
        private const string ShowCuttingPlaneViewKey = "MMRun2Run_ShowCuttingPlaneView";
        #endregion

        /// <summary>
        /// The guid to identify overlay geometry.
        /// </summary>
        private readonly Guid _overlayId = Guid.NewGuid();

        /// <summary>
        /// The command for the register run to run command UI.
        /// </summary>
        private readonly RegisterRunToRunCmd _command;

        #region Result Data

        /// <summary>
        /// The result trajectory.
        /// </summary>
        private TrajectoryVersion _resultTrajectory;
        #endregion

        // Setups and population methods.
        #region Setup

        /// <summary>
        /// Sets up the window for a trajectory adjustment.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea = new ChartArea();
            Series series = new Series();
            this._optionsTabControl = new TabControl();
            this._inputTab = new TabPage();
            this._tableLayout01 = new TableLayoutPanel();
            this._visualizationGroupBox = new GroupBox();
            this._showCuttingPlaneViewCheckBox = new CheckBox();
            this._updateScansCheckBox = new CheckBox();
            this._optionsGroupBox = new GroupBox();
            this._descriptionTextBox = new TextBox();
            this._referenceRunGroupBox = new GroupBox();
            this._referenceRunComboBox = new ComboBox();
            this._adjustedRunGroupBox = new GroupBox();
            this._adjustedRunComboBox = new ComboBox();
            this._swapButton = new Button();
            this._resultTab = new TabPage();
            this._chartGroupBox = new GroupBox();
            this._chartResult = new Chart();
            this._resultListViewGroupBox = new GroupBox();
            this._mmRmsListView = new ListView();
            this._nameColumn = new ColumnHeader();
            this._rmsColumn = new ColumnHeader();
            this._nrColumn = new ColumnHeader();
            this._timeColumn = new ColumnHeader();
            this.ButtonPanel.SuspendLayout();
            this._optionsTabControl.SuspendLayout();
            this._inputTab.SuspendLayout();
            this._tableLayout01.SuspendLayout();
            this._visualizationGroupBox.SuspendLayout();
            this._optionsGroupBox.SuspendLayout();
            this._referenceRunGroupBox.SuspendLayout();
            this._adjustedRunGroupBox.SuspendLayout();
            this._resultTab.SuspendLayout();
            this._chartGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._chartResult)).BeginInit();
            this._resultListViewGroupBox.SuspendLayout();
            this.SuspendLayout();

            this.ButtonPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ButtonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ButtonPanel.Dock = DockStyle.None;
            this.ButtonPanel.Location = new Point(0, 128);
            this.ButtonPanel.Size = new Size(129, 102);

            this.Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancel.Location = new Point(30, 23);
            this.Cancel.Text = StrongTable.CmdUIWindow_Cancel;
            this.Cancel.Click += this.OnCancelClicked;

            this.Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Ok.Location = new Point(130, 23);
            this.Ok.Text = StrongTable.CmdUIWindow_OK;
            this.Ok.Click += this.OnOkClicked;

            this._optionsTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._optionsTabControl.Controls.Add(this._inputTab);
            this._optionsTabControl.Controls.Add(this._resultTab);
            this._optionsTabControl.Location = new Point(4, 4);
            this._optionsTabControl.Name = "_optionsTabControl";
            this._optionsTabControl.SelectedIndex = 0;
            this._optionsTabControl.Size = new Size(131, 132);
            this._optionsTabControl.TabIndex = 6;

            this._inputTab.BackColor = SystemColors.ControlLight;
            this._inputTab.Controls.Add(this._tableLayout01);
            this._inputTab.Location = new Point(4, 72);
            this._inputTab.Name = "_inputTab";
            this._inputTab.Padding = new Padding(3);
            this._inputTab.Size = new Size(133, 134);
            this._inputTab.TabIndex = 0;
            this._inputTab.Text = StrongTable.RegisterRunToRunCmd_InputTab;

            this._tableLayout01.BackColor = SystemColors.ControlLight;
            this._tableLayout01.ColumnCount = 2;
            this._tableLayout01.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._tableLayout01.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._tableLayout01.Controls.Add(this._visualizationGroupBox, 0, 3);
            this._tableLayout01.Controls.Add(this._optionsGroupBox, 0, 0);
            this._tableLayout01.Controls.Add(this._referenceRunGroupBox, 0, 2);
            this._tableLayout01.Controls.Add(this._adjustedRunGroupBox, 0, 1);
            this._tableLayout01.Controls.Add(this._swapButton, 1, 1);
            this._tableLayout01.Dock = DockStyle.Top;
            this._tableLayout01.Location = new Point(3, 3);
            this._tableLayout01.Name = "_tableLayout01";
            this._tableLayout01.RowCount = 4;
            this._tableLayout01.RowStyles.Add(new RowStyle());
            this._tableLayout01.RowStyles.Add(new RowStyle());
            this._tableLayout01.RowStyles.Add(new RowStyle());
            this._tableLayout01.RowStyles.Add(new RowStyle());
            this._tableLayout01.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this._tableLayout01.Size = new Size(135, 136);
            this._tableLayout01.TabIndex = 6;

            this._visualizationGroupBox.Controls.Add(this._showCuttingPlaneViewCheckBox);
            this._visualizationGroupBox.Controls.Add(this._updateScansCheckBox);
            this._visualizationGroupBox.Dock = DockStyle.Top;
            this._visualizationGroupBox.Location = new Point(3, 137);
            this._visualizationGroupBox.Name = "_visualizationGroupBox";
            this._visualizationGroupBox.Size = new Size(138, 120);
            this._visualizationGroupBox.TabIndex = 15;
            this._visualizationGroupBox.TabStop = false;
            this._visualizationGroupBox.Text = StrongTable.RegisterRunToRunCmd_VisualizationGroupbox;

            this._showCuttingPlaneViewCheckBox.AutoSize = true;
            this._showCuttingPlaneViewCheckBox.Enabled = false;
            this._showCuttingPlaneViewCheckBox.Location = new Point(3, 139);
            this._showCuttingPlaneViewCheckBox.Name = "_showCuttingPlaneViewCheckBox";
            this._showCuttingPlaneViewCheckBox.Size = new Size(35, 99);
            this._showCuttingPlaneViewCheckBox.TabIndex = 1;
            this._showCuttingPlaneViewCheckBox.Text = StrongTable.RegisterRunToRunCmd_ShowCuttingPlaneViewCheckBox;
            this._showCuttingPlaneViewCheckBox.UseVisualStyleBackColor = true;

            this._updateScansCheckBox.AutoSize = true;
            this._updateScansCheckBox.Location = new Point(3, 39);
            this._updateScansCheckBox.Name = "_updateScansCheckBox";
            this._updateScansCheckBox.Size = new Size(140, 99);
            this._updateScansCheckBox.TabIndex = 0;
            this._updateScansCheckBox.Text = "Update scans";
            this._updateScansCheckBox.UseVisualStyleBackColor = true;
            this._updateScansCheckBox.CheckedChanged += this.OnUpdateScansCheckedChanged;

            this._optionsGroupBox.Controls.Add(this._descriptionTextBox);
            this._optionsGroupBox.Dock = DockStyle.Fill;
            this._optionsGroupBox.Location = new Point(3, 3);
            this._optionsGroupBox.Name = "_optionsGroupBox";
            this._optionsGroupBox.Size = new Size(138, 11);
            this._optionsGroupBox.TabIndex = 6;
            this._optionsGroupBox.TabStop = false;
            this._optionsGroupBox.Text = StrongTable.RegisterRunToRunCmd_DefaultInputGroupbox;

            this._descriptionTextBox.Dock = DockStyle.Fill;
            this._descriptionTextBox.Location = new Point(3, 6);
            this._descriptionTextBox.Name = "_description";
            this._descriptionTextBox.Size = new Size(141, 39);
            this._descriptionTextBox.TabIndex = 116;

            this._referenceRunGroupBox.Controls.Add(this._referenceRunComboBox);
            this._referenceRunGroupBox.Dock = DockStyle.Fill;
            this._referenceRunGroupBox.Location = new Point(3, 142);
            this._referenceRunGroupBox.Name = "_referenceRunGroupBox";
            this._referenceRunGroupBox.Size = new Size(138, 11);
            this._referenceRunGroupBox.TabIndex = 24;
            this._referenceRunGroupBox.TabStop = false;
            this._referenceRunGroupBox.Text = StrongTable.RegisterRunToRunCmd_ReferenceRun;

            this._referenceRunComboBox.DisplayMember = "Name";
            this._referenceRunComboBox.Dock = DockStyle.Fill;
            this._referenceRunComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this._referenceRunComboBox.FormattingEnabled = true;
            this._referenceRunComboBox.Location = new Point(3, 6);
            this._referenceRunComboBox.Name = "_referenceRunComboBox";
            this._referenceRunComboBox.Size = new Size(141, 15);
            this._referenceRunComboBox.TabIndex = 36;

            this._adjustedRunGroupBox.Controls.Add(this._adjustedRunComboBox);
            this._adjustedRunGroupBox.Dock = DockStyle.Fill;
            this._adjustedRunGroupBox.Location = new Point(3, 55);
            this._adjustedRunGroupBox.Name = "_reverseInputGroupBox";
            this._adjustedRunGroupBox.Size = new Size(138, 11);
            this._adjustedRunGroupBox.TabIndex = 12;
            this._adjustedRunGroupBox.TabStop = false;
            this._adjustedRunGroupBox.Text = StrongTable.RegisterRunToRunCmd_ReverseRunSelectionGroupbox;

            this._adjustedRunComboBox.DisplayMember = "Name";
            this._adjustedRunComboBox.Dock = DockStyle.Fill;
            this._adjustedRunComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this._adjustedRunComboBox.FormattingEnabled = true;
            this._adjustedRunComboBox.Location = new Point(3, 6);
            this._adjustedRunComboBox.Name = "_reversedInputComboBox";
            this._adjustedRunComboBox.Size = new Size(141, 15);
            this._adjustedRunComboBox.TabIndex = 66;

            this._swapButton.Dock = DockStyle.Left;
            this._swapButton.Location = new Point(43, 55);
            this._swapButton.Name = "_doItButton";
            this._tableLayout01.SetRowSpan(this._swapButton, 2);
            this._swapButton.Size = new Size(143, 144);
            this._swapButton.TabIndex = 39;
            this._swapButton.Text = StrongTable.RegisterRunToRunCmd_DoItButton;
            this._swapButton.UseVisualStyleBackColor = true;
            this._swapButton.Click += this.OnSwapButtonClicked;

            this._resultTab.BackColor = SystemColors.ControlLight;
            this._resultTab.Controls.Add(this._chartGroupBox);
            this._resultTab.Controls.Add(this._resultListViewGroupBox);
            this._resultTab.Location = new Point(4, 72);
            this._resultTab.Name = "_resultTab";
            this._resultTab.Padding = new Padding(3);
            this._resultTab.Size = new Size(133, 134);
            this._resultTab.TabIndex = 1;
            this._resultTab.Text = StrongTable.RegisterRunToRunCmd_ResultTab;

            // 
            // cuttingPlaneGroupBox
            // 
            this._chartGroupBox.Controls.Add(this._chartResult);
            this._chartGroupBox.Dock = DockStyle.Bottom;
            this._chartGroupBox.Location = new Point(3, 145);
            this._chartGroupBox.Name = "cuttingPlaneGroupBox";
            this._chartGroupBox.Size = new Size(135, 146);
            this._chartGroupBox.TabIndex = 1;
            this._chartGroupBox.TabStop = false;
            this._chartGroupBox.Text = StrongTable.RegisterRunToRunCmd_ResidualDistance;
            this._chartGroupBox.Visible = false;

            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisX.Title = "_resultsSpecifiedDistanceChart";
            chartArea.AxisY.MajorGrid.LineColor = Color.Silver;
            chartArea.AxisY.MajorTickMark.LineColor = Color.Silver;
            chartArea.AxisY.Title = "Z";
            chartArea.Name = "_resultsSpecifiedDistanceChart";
            this._chartResult.ChartAreas.Add(chartArea);
            this._chartResult.Dock = DockStyle.Fill;
            this._chartResult.Location = new Point(3, 6);
            this._chartResult.Name = "_chartResult";
            this._chartResult.Palette = ChartColorPalette.Light;
            series.ChartArea = "_resultsSpecifiedDistanceChart";
            series.Name = "_residualChart";
            series.XValueType = ChartValueType.Int32;
            this._chartResult.Series.Add(series);
            this._chartResult.Size = new Size(147, 148);
            this._chartResult.TabIndex = 0;

            this._resultListViewGroupBox.Controls.Add(this._mmRmsListView);
            this._resultListViewGroupBox.Dock = DockStyle.Fill;
            this._resultListViewGroupBox.Location = new Point(3, 3);
            this._resultListViewGroupBox.Name = "resultListViewGroupBox";
            this._resultListViewGroupBox.Size = new Size(135, 149);
            this._resultListViewGroupBox.TabIndex = 0;
            this._resultListViewGroupBox.TabStop = false;
            this._resultListViewGroupBox.Text = StrongTable.RegisterRunToRunCmd_Results;

            this._mmRmsListView.Columns.AddRange(new[] { this._nameColumn, this._rmsColumn, this._nrColumn, this._timeColumn });
            this._mmRmsListView.Dock = DockStyle.Fill;
            this._mmRmsListView.HideSelection = false;
            this._mmRmsListView.Location = new Point(3, 6);
            this._mmRmsListView.Name = "_mmRmsListView";
            this._mmRmsListView.Size = new Size(147, 150);
            this._mmRmsListView.TabIndex = 0;
            this._mmRmsListView.UseCompatibleStateImageBehavior = false;
            this._mmRmsListView.View = View.Details;
            this._mmRmsListView.SelectedIndexChanged += this.OnResultSelectionChanged;
            this._nameColumn.Text = StrongTable.RegisterRunToRunCmd_Name;
            this._rmsColumn.Text = StrongTable.RegisterRunToRunCmd_Rms;
            this._nrColumn.Text = StrongTable.RegisterRunToRunCmd_Nr;
            this._timeColumn.Text = "Time";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this._optionsTabControl);
            this.Name = "RegisterRunToRunCmdUI";
            this.Size = new Size(129, 151);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this._optionsTabControl, 0);
            this.ButtonPanel.ResumeLayout(false);
            this._optionsTabControl.ResumeLayout(false);
            this._inputTab.ResumeLayout(false);
            this._tableLayout01.ResumeLayout(false);
            this._visualizationGroupBox.ResumeLayout(false);
            this._visualizationGroupBox.PerformLayout();
            this._optionsGroupBox.ResumeLayout(false);
            this._optionsGroupBox.PerformLayout();
            this._referenceRunGroupBox.ResumeLayout(false);
            this._adjustedRunGroupBox.ResumeLayout(false);
            this._resultTab.ResumeLayout(false);
            this._chartGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._chartResult)).EndInit();
            this._resultListViewGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Updates all combo box options with the available input runs. 
        /// The available runs are all runs from the mission of the selection which contain at least one scan with a TMX file.
        /// The first selected run becomes the adjusted run, the second selected run, if any, the reference run.
        /// </summary>
        private void PopulateRuns()
        {
            // Project for global selection.
            UIProject activeProject = BrimetoOffice.TheOffice.CurrentProject;

            // Project for mobile mapping runs with input.
            List<MobileMappingRun2> selectedRuns = GlobalSelection.SelectedMembers(activeProject.VceCoreProject).OfType<MobileMappingRun2>().ToList();

            // Load the available runs for the provided mission.
            MobileMappingRun2[] availableRuns = selectedRuns.First().ContainingMission.OfType<MobileMappingRun2>().Where(
                i => i.OfType<MobileMappingScan>().Any(k => string.IsNullOrEmpty(k.RelativeTmxPath) == false)).ToArray();

            // These are the input UI elements which need refreshing.
            ComboBox[] collections = { this._adjustedRunComboBox, this._referenceRunComboBox };

            for (int i = 0; i < collections.Length; i++)
            {
                ComboBox collection = collections[i];
                collection.BeginUpdate();
                collection.Items.Clear();
                collection.Items.AddRange(availableRuns);
                collection.EndUpdate();
            }

            this._adjustedRunComboBox.SelectedItem = this._adjustedRunComboBox.Items.OfType<MobileMappingRun2>().First(a => a == selectedRuns[0]);

            if (selectedRuns.Count > 1)
            {
                this._referenceRunComboBox.SelectedItem = this._referenceRunComboBox.Items.OfType<MobileMappingRun2>().First(a => a == selectedRuns[1]);   
            }

            // Reference.
            if (this._command.RegistrationType == RegistrationType.RunToRun)
            {
                this._adjustedRunGroupBox.Text = StrongTable.RegisterRunToRunCmd_AdjustedRun;
                this._referenceRunGroupBox.Text = StrongTable.RegisterRunToRunCmd_ReferenceRun;
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Check if this would be a duplicated call to free resources.
            if (this.IsDisposed == false)
            {
                this.RemoveMarkerHighlight();
                base.Dispose(disposing);
            }
        }
        #endregion

        // Constructor.
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterRunToRunCmdUI"/> class.
        /// </summary>
        public RegisterRunToRunCmdUI()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterRunToRunCmdUI"/> class.
        /// </summary>
        /// <param name="cmd">
        /// The cmd.
        /// </param>
        public RegisterRunToRunCmdUI(Interfaces.ICommand cmd)
            : base(cmd)
        {
            this._command = cmd as RegisterRunToRunCmd;

            this.InitializeComponent();
            this.PopulateRuns();
            this.LoadOptions();
        }
        #endregion

        // Actions, all are human triggered.
        #region Additional Functions

        /// <summary>
        /// Closes the command when the cancel button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnCancelClicked(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Swaps the selected adjusted run with the selected reference run.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnSwapButtonClicked(object sender, EventArgs e)
        {
            // These are access operations for the values which are selected.
            object selectedAdjustedRun = this._adjustedRunComboBox.SelectedItem;
            object reference = this._referenceRunComboBox.SelectedItem;

            if (selectedAdjustedRun == null || reference == null)
            {
                return;
            }
            
            // Actually switch the selected items.
            this._adjustedRunComboBox.SelectedItem = reference;
            this._referenceRunComboBox.SelectedItem = selectedAdjustedRun;
        }

        /// <summary>
        /// When the update scans checkbox gets toggled this enables or disables the cutting plane view checkbox.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnUpdateScansCheckedChanged(object sender, EventArgs e)
        {
            this._showCuttingPlaneViewCheckBox.Enabled = this._updateScansCheckBox.Checked;
        }

        /// <summary>
        /// When a statistical value gets selected its trajectory position gets highlighted in the views. 
        /// The views are also centered on it.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnResultSelectionChanged(object sender, EventArgs e)
        {
            if (this._mmRmsListView.SelectedItems.Count == 0)
            {
                return;
            }

            // Loads the selected residual value and looks up the trajectory position.
            RmsEntry firstSelectedItem = (RmsEntry)this._mmRmsListView.SelectedItems[0].Tag;

            // The mission of the result trajectory provides the leap seconds.
            MobileMappingMission mission = this._resultTrajectory.ContainingMission;

            // Takes the selected timestamp from the resulting analysis file.
            TimeStamp searchTimeStamp = TimeStamp.FromDateTime(firstSelectedItem.Timestamp, mission.POSLeapSeconds);

            // Search for all trajectory points which fall into the time window around the selected timestamp.
            KeyValuePair<TimeStamp, Point3D> point = this._resultTrajectory.Trajectory.TrajectoryTimeLine.ExtractAroundTime2P(searchTimeStamp).FirstOrDefault();

            // Highlight the selected trajectory point and zoom into it.
            this.AddMarkerHighlight(point.Value, firstSelectedItem.GetFormattedTimestamp());
            ViewHelper.CenterViews(point.Value);
        }
        #endregion

        // Result and output.
        #region Result

        /// <summary>
        /// The show results.
        /// </summary>
        /// <param name="processor">The analysis result containing the statistics and the registered trajectory.</param>
        internal void ShowResults(RunToRefRunRegistrationProcessor processor)
        {
            // Lock the inputs, the results belong to the processed runs.
            this.DisableInputs();

            // Update the UI elements.
            this._adjustedRunComboBox.Items.Clear();
            this._adjustedRunComboBox.Items.Add(processor.Options.AdjustedRun.Name);
            this._adjustedRunComboBox.SelectedIndex = 0;
            this._referenceRunComboBox.Items.Clear();
            this._referenceRunComboBox.Items.Add(processor.Options.ReferenceRun.Name);
            this._referenceRunComboBox.SelectedIndex = 0;
            this._resultTrajectory = processor.Options.AdjustedRun.ActiveTrajectoryVersion;
            this.ShowResidualResults(processor.Result, processor.Options.Project.Units.Linear);
            this._optionsTabControl.SelectedTab = this._resultTab;
        }
        #endregion

        // Actions.
        #region Option settings

        /// <summary>
        /// Saves all UI options.
        /// </summary>
        private void SaveOptions()
        {
            OptionsManager.SetValue(RegisterRunToRunCmdUI.UpdateScansKey, this._updateScansCheckBox.Checked);
            OptionsManager.SetValue(RegisterRunToRunCmdUI.ShowCuttingPlaneViewKey, this._showCuttingPlaneViewCheckBox.Checked);
        }

        /// <summary>
        /// Loads all UI options.
        /// </summary>
        private void LoadOptions()
        {
            this._updateScansCheckBox.Checked = OptionsManager.GetBool(RegisterRunToRunCmdUI.UpdateScansKey, false);
            this._showCuttingPlaneViewCheckBox.Checked = OptionsManager.GetBool(RegisterRunToRunCmdUI.ShowCuttingPlaneViewKey, false);
        }
        #endregion

        // Helpers for showing results.
        #region Residual results

        /// <summary>
        /// Writes the statistical values to the result list.
        /// </summary>
        /// <param name="residualValues">
        /// The provided results.
        /// </param>
        /// <param name="linearUnits">
        /// The units of measurement for distance values.
        /// </param>
        private void ShowResidualResults(RegistrationResultWithRmsStatistics residualValues, ILinear linearUnits)
        {
            this._mmRmsListView.BeginUpdate();
            this._mmRmsListView.Items.Clear();
            this._mmRmsListView.Items.AddRange(residualValues.StatisticValues.Select(a => this.CreateListViewItem(a, linearUnits)).ToArray());
            this._mmRmsListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this._mmRmsListView.EndUpdate();
        }

        /// <summary>
        /// Converts a residual value result into a list view item which can be added to the display list.
        /// </summary>
        /// <param name="entry">
        /// The result entry.
        /// </param>
        /// <param name="linearUnits">
        /// The units of measurement for distance values.
        /// </param>
        /// <returns>
        /// The <see cref="ListViewItem"/>.
        /// </returns>
        private ListViewItem CreateListViewItem(RmsEntry entry, ILinear linearUnits)
        {
            // Format and create the resulting values.
            ListViewItem item = new ListViewItem(entry.GetFormattedValues(linearUnits, false))
            {
                Tag = entry
            };
           
            return item;
        }

        /// <summary>
        /// Adds the statistical values as chart to the result UI. So a quality distribution histogram can be generated by the UI.
        /// </summary>
        /// <param name="residualValues">
        /// The provided result values.
        /// </param>
        private void ShowResidualChart(RegistrationResultWithRmsStatistics residualValues)
        {
            // Pre-calculate the distribution for the provided result value.
            Dictionary<double, int> chartValues = new Dictionary<double, int>();
            foreach (RmsEntry entry in residualValues.StatisticValues)
            {
                double linearResult = entry.GetResidualDistance(1);

                // Add the value to the search dictionary.
                if (chartValues.ContainsKey(linearResult))
                {
                    chartValues[linearResult] += 1;
                }
                else
                {
                    chartValues[linearResult] = 1;
                }
            }

            // Visualize the distribution.
            Series series = new Series
            {
                Name = StrongTable.RegisterRunToRunCmd_ResidualDistance,
                Color = Color.Gold,
                IsVisibleInLegend = false,
                ChartType = SeriesChartType.Column,
                MarkerStyle = MarkerStyle.None,
                BorderWidth = 1,
                BorderColor = Color.White,
                XValueMember = "Key",
                YValueMembers = "Value",
                IsValueShownAsLabel = true,
                ["PointWidth"] = "5"
            };

            // The results are then displayed in a chart.
            this._chartResult.DataSource = chartValues;

            // Clear any results from a previous processing run.
            this._chartResult.Series.Clear();

            // Populates the UI with new values and creates a graphical representation
            this._chartResult.Series.Add(series);

            // Aligns the x-axis to match the data scale.
            if (chartValues.Count > 0)
            {
                this._chartResult.ChartAreas[0].AxisX.Minimum = Math.Floor(chartValues.First().Key);
                this._chartResult.ChartAreas[0].AxisX.Maximum = Math.Ceiling(chartValues.Last().Key);
            }
        }

        /// <summary>
        /// Disables all inputs once the results are shown.
        /// </summary>
        private void DisableInputs()
        {
            this._descriptionTextBox.Enabled = false;
            this.Ok.Enabled = false;
            this._swapButton.Enabled = false;
            this._adjustedRunComboBox.Enabled = false;
            this._referenceRunComboBox.Enabled = false;
            this._updateScansCheckBox.Enabled = false;
            this._showCuttingPlaneViewCheckBox.Enabled = false;
        }
        #endregion

        // Overlay.
        #region Overlay

        /// <summary>
        /// The add marker highlight.
        /// </summary>
        /// <param name="position">
        /// The position of the highlight.
        /// </param>
        /// <param name="message">
        /// The message to show with the highlight.
        /// </param>
        private void AddMarkerHighlight(Point3D position, string message = "")
        {
            // Removes any old highlighting.
            this.RemoveMarkerHighlight();

            Color color = InputSettings.CursorColor;
            int iconColor = color.ToArgb();
            OverlayBag overlay = new OverlayBag(this._overlayId);

            // Creates the highlight.
            overlay.AddMarker(position, GraphicMarkerTypes.Circle, iconColor, message, iconColor, 15, 18);
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(ViewHelper.ViewsForOverlay, overlay);
        }

        /// <summary>
        /// The remove the marker to highlight the currently selected residual from the views.
        /// </summary>
        private void RemoveMarkerHighlight()
        {
            // Removes the overlay.
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this._overlayId);
        }
        #endregion
    }
}
