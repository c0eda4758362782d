/*
 * Writes elevations onto lines by adding station/elevation vertical elements, taking the elevation
 * values from one of four modes chosen by radio button: text near the lines, text paired with
 * closed locations, point entities, or crossing lines that have their own vertical profiles.
 * Ok_Click picks the mode and runs the matching Check…ControlsValid method, then BeginTransaction
 * wraps the matching Run… method in one macro transaction under the command caption. A target that
 * is not yet a Linestring is replaced by a new Linestring entity through addLinestringFromPolyseg
 * before elevations are added, and each added elevation first removes any existing one at the same
 * station. The elevatePoint field is shared state: CheckTextControlsValid fills it from the
 * proximity selection, ElevateByText prepares its spots, and RunByTextOrLines and RunTextProximity
 * consume them. Panel settings are read from the options store on load and written back on
 * dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.Reports;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
    public partial class ElevateLinesUI : CommandUI
    {
        /// <summary>
        /// Shows per-control validation errors; each Check… method clears every error it can set
        /// before testing again, so stale messages do not survive a new attempt.
        /// </summary>
        private StatusProvider statusProvider;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar explorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl structureGroupContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl linestringsGroupContainer;
        /// <summary>
        /// Selection of the entities that supply elevations; which entity types it accepts depends
        /// on the checked mode, through ProximitySnapValid.
        /// </summary>
        private MemberSelection proximitiesSelection;
        private System.Windows.Forms.Label proximitiesSelectionLabel;
        /// <summary>
        /// Selection of the lines to elevate, limited to polysegs by EntityValid;
        /// addLinestringFromPolyseg adds replacement linestrings to it when a target is converted.
        /// </summary>
        private MemberSelection textOrLineSelection;
        private System.Windows.Forms.Label textOrLineSelectionLabel;
        /// <summary>
        /// Base elevation added to each text's own elevation in the two text modes;
        /// UpdateSelectionLabel disables it in the points and lines modes, which take their
        /// elevations from elsewhere.
        /// </summary>
        private ElevationEdit elevationEdit;
        private System.Windows.Forms.Label elevationLabel;
        /// <summary>
        /// Tolerance shared by every mode: maximum offset from a line, length of the extensions
        /// added to open lines, and distance for snapping stations to segment ends.
        /// </summary>
        private DistanceEdit searchDistanceEdit;
        private System.Windows.Forms.Label searchDistanceLabel;
        /// <summary>
        /// Summary of the last run, built from the counters of the Run… methods; cleared on load
        /// and at the start of each validation.
        /// </summary>
        private System.Windows.Forms.Label resultLabel;
        /// <summary>
        /// Holds the four mode radio buttons and both checkboxes; the checked button is stored in
        /// the options as an index from 0 to 3.
        /// </summary>
        private System.Windows.Forms.GroupBox methodGroupBox;
        private System.Windows.Forms.RadioButton linesRadioButton;
        private System.Windows.Forms.RadioButton pointsRadioButton;
        private System.Windows.Forms.RadioButton textAndLocationsRadioButton;
        private System.Windows.Forms.RadioButton textRadioButton;

        /// <summary>
        /// Toolbar button that runs the map info command; ToolClick identifies it by its key.
        /// </summary>
        private ButtonTool mapInfoButton;
        /// <summary>
        /// Collects the texts, prefix/suffix choices and spots used by the text modes;
        /// CheckTextControlsValid rebuilds it on every attempt.
        /// </summary>
        private Takeoff.Reports.ElevatePoint elevatePoint;
        /// <summary>
        /// In the text modes, adds a second pass in RunByTextOrLines that elevates lines at the
        /// spots' locations as well as at the texts themselves.
        /// </summary>
        private System.Windows.Forms.CheckBox useLocationsCheckBox;
        /// <summary>
        /// In the lines mode, also writes each found elevation onto the source line when that
        /// source is a Linestring.
        /// </summary>
        private System.Windows.Forms.CheckBox elevateSourcesCheckBox;

        /// <summary>
        /// Builds the designer controls, then adds what the designer cannot set up: selection
        /// context menus, the map info tool, the locked coordinate system and the entity filters
        /// for both selections.
        /// </summary>
        public ElevateLinesUI(Brimeto.Vce.UI.Interfaces.ICommand cmd) : base(cmd)
        {
            elevatePoint = new Takeoff.Reports.ElevatePoint(true);
            InitializeComponent();

            // Each selection gets its own handler instance; both exclude commands matching the
            // same pattern from the selection button's context menu.
            SelectionContextMenuHandler proximitiesContextMenuHandler = new SelectionContextMenuHandler();
            proximitiesContextMenuHandler.ExcludedCommands = "*CmdElevation";
            proximitiesSelection.ButtonContextMenu = proximitiesContextMenuHandler;
            SelectionContextMenuHandler textOrLineContextMenuHandler = new SelectionContextMenuHandler();
            textOrLineContextMenuHandler.ExcludedCommands = "*CmdElevation";
            textOrLineSelection.ButtonContextMenu = textOrLineContextMenuHandler;

            // The button key is derived from this command's key so it is unique to this command;
            // caption and small image are copied from the map info command, which must therefore
            // be present in the command list.
            mapInfoButton = new ButtonTool(((Brimeto.Sdk.UI.IBaseCommand)Command).Key + "-button");
            Brimeto.Vce.UI.Interfaces.ICommand mapInfoCommand = (Brimeto.Vce.UI.Interfaces.ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList["CmdMapInfo"];
            mapInfoButton.SharedProps.Caption = mapInfoCommand.CleanCaption();
            mapInfoButton.SharedProps.AppearancesSmall.Appearance.Image = mapInfoCommand.ImageSmall.ToBitmap(false);

            // Registers the map info button as the command's only internal tool; clicks on it come
            // back through ToolClick.
            Command.InternalTools = new Infragistics.Win.UltraWinToolbars.ToolBase[1] { mapInfoButton };

            // Reading the current project is done only at runtime, because the designer has no
            // open project.
            if (!DesignMode)
            {
                // Locked Coordinate System is World.
                ICoordinateSystemDefinition csd = ((ISpacialContainer)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldContainer)).CoordinateSystemDefinition;
                proximitiesSelection.LockedCoordinateSystem = csd;
                textOrLineSelection.LockedCoordinateSystem = csd;
                elevationEdit.LockedCoordinateSystem = csd;
                searchDistanceEdit.LockedCoordinateSystem = csd;
            }

            // The filters are consulted as entities are picked; ProximitySnapValid reads the radio
            // buttons on every call, so changing mode changes what the proximity selection accepts
            // from then on.
            proximitiesSelection.IsEntityValidCallback = ProximitySnapValid;
            textOrLineSelection.IsEntityValidCallback = EntityValid;
        }

        /// <summary>
        /// Restores the saved settings, starts with an empty global selection so nothing picked
        /// earlier leaks into either selection, and blanks the result text.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BringInitialValuesFromOptions();
            GlobalSelection.Clear();
            proximitiesSelection.UpdateTextOnSelectionChange = false;
            textOrLineSelection.UpdateTextOnSelectionChange = false;
            resultLabel.Text = "";
        }

        /// <summary>
        /// Options are saved only on an explicit dispose, after the component container is
        /// released; the finalizer path saves nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                SaveChangesToOptions();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Null when no project is open, so callers that dereference it assume a project is loaded.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project VceProject => BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;

        /// <summary>
        /// Runs the map info command only when the clicked tool is this panel's button; clicks on
        /// any other tool are ignored.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs e)
        {
            if (e.Tool.Key == mapInfoButton.Key)
            {
                ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("CmdMapInfo", Array.Empty<object>());
            }
        }

        /// <summary>
        /// Designer-generated layout: an explorer bar with two control-container groups, the first
        /// holding the mode group box, search distance and elevation edits, the second holding both
        /// selections and the result label. Several controls carry resource names that differ from
        /// their field names, and resources are applied by those names. It also wires Ok, Cancel,
        /// the four CheckedChanged handlers, the selection Enter and ValueChanged handlers, and
        /// GroupCollapsing, and fixes the search distance minimum at 0 with six decimals.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ElevateLinesUI));
            Infragistics.Win.Appearance elevateLinesAppearance = new Infragistics.Win.Appearance();
            UltraExplorerBarGroup structureGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup linestringsGroup = new UltraExplorerBarGroup();
            structureGroupContainer = new UltraExplorerBarContainerControl();
            methodGroupBox = new System.Windows.Forms.GroupBox();
            elevateSourcesCheckBox = new System.Windows.Forms.CheckBox();
            textRadioButton = new System.Windows.Forms.RadioButton();
            textAndLocationsRadioButton = new System.Windows.Forms.RadioButton();
            pointsRadioButton = new System.Windows.Forms.RadioButton();
            linesRadioButton = new System.Windows.Forms.RadioButton();
            searchDistanceLabel = new System.Windows.Forms.Label();
            searchDistanceEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(components);
            elevationLabel = new System.Windows.Forms.Label();
            elevationEdit = new Brimeto.Vce.UI.Controls.ElevationEdit();
            linestringsGroupContainer = new UltraExplorerBarContainerControl();
            proximitiesSelectionLabel = new System.Windows.Forms.Label();
            proximitiesSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
            textOrLineSelectionLabel = new System.Windows.Forms.Label();
            textOrLineSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
            resultLabel = new System.Windows.Forms.Label();
            explorerBar = new UltraExplorerBar();
            useLocationsCheckBox = new System.Windows.Forms.CheckBox();
            ButtonPanel.SuspendLayout();
            ((System.Windows.Forms.Control)structureGroupContainer).SuspendLayout();
            methodGroupBox.SuspendLayout();
            ((System.Windows.Forms.Control)linestringsGroupContainer).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)explorerBar).BeginInit();
            explorerBar.SuspendLayout();
            base.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += new System.EventHandler(Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(Ok, "Ok");
            Ok.Click += new System.EventHandler(Ok_Click);
            // 
            // flowLayoutPanel2
            // 
            structureGroupContainer.Controls.Add(methodGroupBox);
            structureGroupContainer.Controls.Add(searchDistanceLabel);
            structureGroupContainer.Controls.Add(searchDistanceEdit);
            structureGroupContainer.Controls.Add(elevationLabel);
            structureGroupContainer.Controls.Add(elevationEdit);
            resources.ApplyResources(structureGroupContainer, "flowLayoutPanel2");
            structureGroupContainer.Name = "flowLayoutPanel2";
            // 
            // PSpParaChoicesPanel
            // 
            resources.ApplyResources(methodGroupBox, "PSpParaChoicesPanel");
            methodGroupBox.BackColor = Color.Transparent;
            methodGroupBox.Controls.Add(useLocationsCheckBox);
            methodGroupBox.Controls.Add(elevateSourcesCheckBox);
            methodGroupBox.Controls.Add(textRadioButton);
            methodGroupBox.Controls.Add(textAndLocationsRadioButton);
            methodGroupBox.Controls.Add(pointsRadioButton);
            methodGroupBox.Controls.Add(linesRadioButton);
            methodGroupBox.Name = "PSpParaChoicesPanel";
            methodGroupBox.TabStop = false;
            // 
            // checkBox2
            // 
            resources.ApplyResources(elevateSourcesCheckBox, "checkBox2");
            elevateSourcesCheckBox.Name = "checkBox2";
            elevateSourcesCheckBox.UseVisualStyleBackColor = true;
            // 
            // TextRadioButton
            // 
            resources.ApplyResources(textRadioButton, "TextRadioButton");
            textRadioButton.Name = "TextRadioButton";
            textRadioButton.TabStop = true;
            textRadioButton.UseVisualStyleBackColor = true;
            textRadioButton.CheckedChanged += new System.EventHandler(textRadioButton_CheckedChanged);
            // 
            // TextAndLocationsRadioButton
            // 
            resources.ApplyResources(textAndLocationsRadioButton, "TextAndLocationsRadioButton");
            textAndLocationsRadioButton.Name = "TextAndLocationsRadioButton";
            textAndLocationsRadioButton.TabStop = true;
            textAndLocationsRadioButton.UseVisualStyleBackColor = true;
            textAndLocationsRadioButton.CheckedChanged += new System.EventHandler(textAndLocationsRadioButton_CheckedChanged);
            // 
            // PointsRadioButton
            // 
            resources.ApplyResources(pointsRadioButton, "PointsRadioButton");
            pointsRadioButton.Name = "PointsRadioButton";
            pointsRadioButton.TabStop = true;
            pointsRadioButton.UseVisualStyleBackColor = true;
            pointsRadioButton.CheckedChanged += new System.EventHandler(pointsRadioButton_CheckedChanged);
            // 
            // LinesRadioButton
            // 
            resources.ApplyResources(linesRadioButton, "LinesRadioButton");
            linesRadioButton.Name = "LinesRadioButton";
            linesRadioButton.TabStop = true;
            linesRadioButton.UseVisualStyleBackColor = true;
            linesRadioButton.CheckedChanged += new System.EventHandler(linesRadioButton_CheckedChanged);
            // 
            // SplmPrprtpSelectionLabel
            // 
            resources.ApplyResources(searchDistanceLabel, "SplmPrprtpSelectionLabel");
            searchDistanceLabel.BackColor = Color.Transparent;
            searchDistanceLabel.Name = "SplmPrprtpSelectionLabel";
            // 
            // stationIncrementEdit
            // 
            resources.ApplyResources(searchDistanceEdit, "stationIncrementEdit");
            searchDistanceEdit.AutoTabInGrid = false;
            searchDistanceEdit.BackColor = Color.Transparent;
            searchDistanceEdit.ClientAreaText = "";
            searchDistanceEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Design;
            searchDistanceEdit.DistanceMin = 0;
            searchDistanceEdit.FormatProperty.NumberOfDecimals = 6;
            searchDistanceEdit.Name = "stationIncrementEdit";
            searchDistanceEdit.ShowCircleCursor = false;
            searchDistanceEdit.StatusProvider = statusProvider;
            searchDistanceEdit.TabsNeeded = 0;
            searchDistanceEdit.UseVisualSnaps = true;
            // 
            // ElevationLabel
            // 
            resources.ApplyResources(elevationLabel, "ElevationLabel");
            elevationLabel.BackColor = Color.Transparent;
            elevationLabel.Name = "ElevationLabel";
            // 
            // Elevation
            // 
            resources.ApplyResources(elevationEdit, "Elevation");
            elevationEdit.AutoTabInGrid = false;
            elevationEdit.BackColor = Color.Transparent;
            elevationEdit.ClientAreaText = "";
            elevationEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Design;
            elevationEdit.FormatProperty.SingleRevolutionMode = 2;
            elevationEdit.Name = "Elevation";
            elevationEdit.StatusProvider = statusProvider;
            elevationEdit.TabsNeeded = 0;
            elevationEdit.UseVisualSnaps = true;
            // 
            // LinestringsGroupControlContainer
            // 
            linestringsGroupContainer.Controls.Add(proximitiesSelectionLabel);
            linestringsGroupContainer.Controls.Add(proximitiesSelection);
            linestringsGroupContainer.Controls.Add(textOrLineSelectionLabel);
            linestringsGroupContainer.Controls.Add(textOrLineSelection);
            linestringsGroupContainer.Controls.Add(resultLabel);
            resources.ApplyResources(linestringsGroupContainer, "LinestringsGroupControlContainer");
            linestringsGroupContainer.Name = "LinestringsGroupControlContainer";
            // 
            // ProximitiesSelectionLabel
            // 
            resources.ApplyResources(proximitiesSelectionLabel, "ProximitiesSelectionLabel");
            proximitiesSelectionLabel.BackColor = Color.Transparent;
            proximitiesSelectionLabel.Name = "ProximitiesSelectionLabel";
            // 
            // ProximitiesSelection
            // 
            resources.ApplyResources(proximitiesSelection, "ProximitiesSelection");
            proximitiesSelection.BackColor = Color.Transparent;
            proximitiesSelection.Name = "ProximitiesSelection";
            proximitiesSelection.ProcessGlobalSelectionChanges = false;
            proximitiesSelection.UseLocalSelection = true;
            proximitiesSelection.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(proximitiesSelection_ValueChanged);
            proximitiesSelection.Enter += new System.EventHandler(proximitiesSelection_Enter);
            // 
            // TextOrLineSelectionLabel
            // 
            resources.ApplyResources(textOrLineSelectionLabel, "TextOrLineSelectionLabel");
            textOrLineSelectionLabel.BackColor = Color.Transparent;
            textOrLineSelectionLabel.Name = "TextOrLineSelectionLabel";
            // 
            // TextOrLineSelection
            // 
            resources.ApplyResources(textOrLineSelection, "TextOrLineSelection");
            textOrLineSelection.BackColor = Color.Transparent;
            textOrLineSelection.Name = "TextOrLineSelection";
            textOrLineSelection.ProcessGlobalSelectionChanges = false;
            textOrLineSelection.UseLocalSelection = true;
            textOrLineSelection.Enter += new System.EventHandler(textOrLineSelection_Enter);
            // 
            // ResultLabel
            // 
            resources.ApplyResources(resultLabel, "ResultLabel");
            resultLabel.BackColor = Color.Transparent;
            resultLabel.ForeColor = SystemColors.ControlText;
            resultLabel.Name = "ResultLabel";
            // 
            // qgPopupGroup
            // 
            explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            explorerBar.AnimationEnabled = false;
            elevateLinesAppearance.Cursor = Cursors.Default;
            explorerBar.Appearance = elevateLinesAppearance;
            explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            explorerBar.Controls.Add(structureGroupContainer);
            explorerBar.Controls.Add(linestringsGroupContainer);
            resources.ApplyResources(explorerBar, "qgPopupGroup");
            // 
            // StructureGroup
            // 
            structureGroup.Container = structureGroupContainer;
            structureGroup.Settings.ContainerHeight = 70;
            structureGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(structureGroup, "StructureGroup");
            structureGroup.ForceApplyResources = "";
            // 
            // LinestringsGroup
            // 
            linestringsGroup.Container = linestringsGroupContainer;
            linestringsGroup.Settings.ContainerHeight = 75;
            resources.ApplyResources(linestringsGroup, "LinestringsGroup");
            linestringsGroup.ForceApplyResources = "";
            explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
                structureGroup,
                linestringsGroup});
            explorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            explorerBar.Margins.Bottom = 6;
            explorerBar.Margins.Left = 6;
            explorerBar.Margins.Right = 6;
            explorerBar.Margins.Top = 6;
            explorerBar.Name = "qgPopupGroup";
            explorerBar.SettingsKey = "StructureElevationsElevateLinesUI";
            explorerBar.ShowDefaultContextMenu = false;
            explorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            explorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(explorerBar_GroupCollapsing);
            // 
            // checkBox1
            // 
            resources.ApplyResources(useLocationsCheckBox, "checkBox1");
            useLocationsCheckBox.Name = "checkBox1";
            useLocationsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ElevateLinesUI
            // 
            base.AcceptButton = Ok;
            resources.ApplyResources(this, "$this");
            base.CancelButton = Cancel;
            base.Controls.Add(explorerBar);
            base.Name = "ElevateLinesUI";
            base.Controls.SetChildIndex(ButtonPanel, 0);
            base.Controls.SetChildIndex(explorerBar, 0);
            ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)explorerBar).EndInit();
            explorerBar.ResumeLayout(false);
            ((System.Windows.Forms.Control)structureGroupContainer).ResumeLayout(false);
            ((System.Windows.Forms.Control)structureGroupContainer).PerformLayout();
            methodGroupBox.ResumeLayout(false);
            methodGroupBox.PerformLayout();
            ((System.Windows.Forms.Control)linestringsGroupContainer).ResumeLayout(false);
            ((System.Windows.Forms.Control)linestringsGroupContainer).PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the panel state from the options store; each value has a default used when nothing
        /// has been saved yet.
        /// </summary>
        void BringInitialValuesFromOptions()
        {
            // The stored index uses the same mapping as SaveChangesToOptions: 0 text, 1 text with
            // locations, 2 points, 3 lines.
            int codeIdx = OptionsManager.GetInt("QKL-Radio-Group", 0);

            // An index outside 0–3 leaves no button checked; setting Checked fires the
            // CheckedChanged handler, which updates the selection label and the elevation edit's
            // enabled state.
            switch (codeIdx)
            {
                case 0: textRadioButton.Checked = true; break;
                case 1: textAndLocationsRadioButton.Checked = true; break;
                case 2: pointsRadioButton.Checked = true; break;
                case 3: linesRadioButton.Checked = true; break;
            }

            double distanceCode = OptionsManager.GetDouble("QKL-17", 0.0250);
            // Both edits are given the project so they can show the values in the project's
            // display settings.
            searchDistanceEdit.SetDistance(distanceCode, VceProject);
            double elevationCode = OptionsManager.GetDouble("QKL-Elevation", 0d);
            elevationEdit.SetElevation(elevationCode, VceProject);
            elevateSourcesCheckBox.Checked = OptionsManager.GetBool("QKL-PrePend", false);
            useLocationsCheckBox.Checked = OptionsManager.GetBool("QKL-Adjust", false);
        }

        /// <summary>
        /// Writes back the same option keys BringInitialValuesFromOptions reads, so the panel
        /// reopens in its last state.
        /// </summary>
        void SaveChangesToOptions()
        {
            // Falls back to 0, the text mode, when no other button is checked, which also covers
            // the text button itself.
            int codeIdx = 0;
            if (textAndLocationsRadioButton.Checked)
            {
                codeIdx = 1;
            }
            else if (pointsRadioButton.Checked)
            {
                codeIdx = 2;
            }
            else if (linesRadioButton.Checked)
            {
                codeIdx = 3;
            }

            OptionsManager.SetValue("QKL-Radio-Group", codeIdx);
            OptionsManager.SetValue("QKL-17", searchDistanceEdit.Distance);
            OptionsManager.SetValue("QKL-Elevation", elevationEdit.Elevation);
            OptionsManager.SetValue("QKL-Adjust", useLocationsCheckBox.Checked);
            OptionsManager.SetValue("QKL-PrePend", elevateSourcesCheckBox.Checked);
        }

        /// <summary>
        /// Common checks for every mode: a valid search distance, at least one member in each
        /// selection, and no edit lock on any target line. Returns false at the first failure after
        /// focusing the offending control.
        /// </summary>
        private bool CheckControlsValid()
        {
            statusProvider.SetError(this, string.Empty);
            statusProvider.SetError(searchDistanceEdit, string.Empty);
            statusProvider.SetError(elevationEdit, string.Empty);
            statusProvider.SetError(proximitiesSelection, string.Empty);
            statusProvider.SetError(textOrLineSelection, string.Empty);
            resultLabel.Text = "";

            // A non-empty status message means the edit holds text it could not parse as a
            // distance; the edit reports that itself, so only focus is moved.
            if (searchDistanceEdit.StatusMessage != string.Empty)
            {
                searchDistanceEdit.Focus();
                return false;
            }

            if (proximitiesSelection.HasMembers == Brimeto.Vce.Interfaces.SnapIn.MemberCount.Zero)
            {
                statusProvider.SetError(proximitiesSelection, AssemblyContext.GetResourceString("SelectAtLeastOneMember", true));
                proximitiesSelection.Focus();
                return false;
            }

            if (textOrLineSelection.HasMembers == Brimeto.Vce.Interfaces.SnapIn.MemberCount.Zero)
            {
                statusProvider.SetError(textOrLineSelection, AssemblyContext.GetResourceString("SelectAtLeastOneMember", true));
                textOrLineSelection.Focus();
                return false;
            }

            // Locks from all targets are merged into the first non-empty collection found, so a
            // single message lists every lock; targets without locks add nothing.
            IEditLockReasonCollection lockedReasons = null;
            foreach (ISnapIn snapIn in textOrLineSelection)
            {
                IEditLockReasonCollection locks = EditLockingManager.GetAllLocks(VceProject, snapIn);
                if (locks.IsEmpty)
                {
                    continue;
                }

                if (lockedReasons == null)
                {
                    lockedReasons = locks;
                }
                else
                {
                    lockedReasons.Add(locks);
                }
            }

            // The lock message is built from the merged reasons and attached to the target
            // selection.
            if (lockedReasons != null && !lockedReasons.IsEmpty)
            {
                statusProvider.SetError(textOrLineSelection, EditLockingHelper.GetMessage(lockedReasons));
                textOrLineSelection.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lines mode also rejects any entity present in both selections, since a line cannot take
        /// elevations from its own crossings.
        /// </summary>
        private bool CheckIntersectionControlsValid()
        {
            if (!CheckControlsValid())
            {
                return false;
            }

            foreach (ISnapIn snapIn in textOrLineSelection)
            {
                if (proximitiesSelection.Contains(snapIn.SerialNumber))
                {
                    statusProvider.SetError(textOrLineSelection, AssemblyContext.GetResourceString("ErrorLineInBothSelections", true));
                    textOrLineSelection.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Points mode needs only the common checks.
        /// </summary>
        private bool CheckPointControlsValid()
        {
            return CheckControlsValid();
        }

        /// <summary>
        /// Text modes additionally require a readable elevation and rebuild elevatePoint from the
        /// proximity selection; ElevateByText relies on this having filled elevatePoint before it
        /// prepares spots.
        /// </summary>
        private bool CheckTextControlsValid()
        {
            if (!CheckControlsValid())
            {
                return false;
            }

            if (double.IsNaN(elevationEdit.Elevation))
            {
                statusProvider.SetError(elevationEdit, AssemblyContext.GetResourceString("ErrorInvalidElevation", true));
                return false;
            }

            // Clearing first keeps texts and spots from a previous attempt out of this run.
            elevatePoint.Clear();
            foreach (ISnapIn snapIn in proximitiesSelection)
            {
                Brimeto.Vce.ForeignCad.TextEntity text = snapIn as Brimeto.Vce.ForeignCad.TextEntity;
                if (text != null)
                {
                    TextInfo ti = new TextInfo(text);
                    // A text is added only when AddPrefixSuffix returns true; the prefix/suffix
                    // list gathered here is what ElevateByText may offer in PrefixSuffixDlg.
                    if (elevatePoint.AddPrefixSuffix(ti))
                    {
                        elevatePoint.AddText(ti);
                    }
                }
                else if (textAndLocationsRadioButton.Checked)
                {
                    IPolyseg location = snapIn as IPolyseg;
                    if (location != null)
                    {
                        elevatePoint.AddSpot(new Takeoff.Reports.Spot(SpotIndicator.ClosedLinework, location));
                    }
                }
            }

            // At least one usable text is required in both text modes, even when locations were
            // also selected.
            if (elevatePoint.Text.Count <= 0)
            {
                statusProvider.SetError(proximitiesSelection, AssemblyContext.GetResourceString("AtLeastOne", true));
                return false;
            }

            // The text-with-locations mode also needs at least one location spot.
            if (textAndLocationsRadioButton.Checked && elevatePoint.Spots.Count <= 0)
            {
                statusProvider.SetError(proximitiesSelection, AssemblyContext.GetResourceString("ErrorNoLocationForSpots", true));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Filter for the target selection: only entities that are polysegs can be picked.
        /// </summary>
        private bool EntityValid(uint a)
        {
            return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(a) is IPolyseg;
        }

        /// <summary>
        /// Filter for the proximity selection by mode: anything in text-with-locations mode (texts
        /// and locations are sorted later), text entities in text mode, point locations in points
        /// mode, polysegs in lines mode. With no mode checked nothing is accepted.
        /// </summary>
        private bool ProximitySnapValid(uint a)
        {
            if (textAndLocationsRadioButton.Checked)
            {
                return true;
            }

            if (textRadioButton.Checked)
            {
                return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(a) is Brimeto.Vce.ForeignCad.TextEntity;
            }

            if (pointsRadioButton.Checked)
            {
                return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(a) is IPointLocation;
            }

            if (linesRadioButton.Checked)
            {
                return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(a) is IPolyseg;
            }

            return false;
        }

        /// <summary>
        /// Replaces the entity with serial a by a new Linestring built from it and returns that
        /// linestring, or null when the entity cannot describe itself as a linestring or building
        /// it throws.
        /// </summary>
        private Linestring addLinestringFromPolyseg(uint a, IProject b)
        {
            // Membership in the global and target selections is read before ReplaceEntity, so the
            // new serial can be put back where the old one was.
            bool selected = GlobalSelection.SelectedMembers(b).Contains(a);
            bool isTarget = textOrLineSelection.Contains(a);

            ILinestringModifier modifier = ((Brimeto.Vce.Interfaces.Core.IProjectInternals)b).Concordance.Lookup(a) as ILinestringModifier;
            if (modifier == null)
            {
                return null;
            }

            // The new linestring is created in the world container and then filled by the source
            // entity's modifier.
            Linestring element = (Linestring)b.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldContainer).Add(typeof(Linestring));

            try
            {
                modifier.ModifyLinestring((ILinestringTarget)element);
            }
            catch (Exception)
            {
                return null;
            }

            // A linestring whose normal points straight down is converted into world coordinates
            // so its stations run the same way as on upward-facing lines.
            if (element.Normal.Z == -1.0)
            {
                element.ConvertToWCSfromNegativeZocs();
            }

            // Swaps the old entity for the new one in the project, one serial for one.
            b.ReplaceEntity(a, new uint[1]
            {
                element.SerialNumber
            });
            if (selected)
            {
                GlobalSelection.Items(b).Add(element.SerialNumber);
            }

            if (isTarget)
            {
                textOrLineSelection.Add(element.SerialNumber);
            }

            return element;
        }

        /// <summary>
        /// Removes every vertical element of line a whose station lies within 0.001 of station b;
        /// does nothing for a null line or a NaN station.
        /// </summary>
        private void removeLinestringVerticalElements(Linestring a, double b)
        {
            if (a == null || double.IsNaN(b))
            {
                return;
            }

            List<int> removable = new List<int>();
            // The element list is read once and indexed up to VerticalElementCount; matches are
            // only collected here, so the list is not changed while it is scanned.
            IList<IStationVerticalElement> verticalElements = a.GetVerticalElements();
            for (int verticalIndex = 0; verticalIndex < a.VerticalElementCount; ++verticalIndex)
            {
                if (Math.Abs(((IStationVerticalLocation)verticalElements[verticalIndex]).StationDistance - b) < 0.001)
                {
                    removable.Add(verticalIndex);
                }
            }

            if (removable.Count > 0)
            {
                // Removing from the highest index down keeps the remaining collected indices
                // valid; with matches at 2 and 5, removing 5 first leaves index 2 unchanged.
                for (int index = removable.Count - 1; index >= 0; --index)
                {
                    a.RemoveVerticalElementAt(removable[index]);
                }
            }
        }

        /// <summary>
        /// Puts a single elevation c at station b on line a, replacing any elevation within 0.001
        /// of that station, so repeated runs update points rather than stacking them. Returns false
        /// without changes for a null line or NaN input.
        /// </summary>
        private bool addLinestringPoint(Linestring a, double b, double c)
        {
            if (a == null || double.IsNaN(b) || double.IsNaN(c))
            {
                return false;
            }

            // Erase existing elevation location, if necessary.
            removeLinestringVerticalElements(a, b);

            // The element is a station-located vertical element with no curve, so the profile
            // passes straight through the given station and elevation.
            IStationVerticalElement stationVerticalElement =
                VerticalElementFactory.Create(typeof(IVerticalNoCurve), typeof(IStationVerticalLocation));
            ((IStationVerticalLocation)stationVerticalElement).StationDistance = b;
            ((IStationVerticalLocation)stationVerticalElement).Elevation = c;
            a.AddVerticalElement(stationVerticalElement);

            return true;
        }

        /// <summary>
        /// Lines mode: elevates each target where it crosses a source line, reading the elevation
        /// from the source's vertical profile at the crossing. Returns false when the progress bar
        /// stops the run or no target could be processed.
        /// </summary>
        private bool RunByIntersections()
        {
            CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("FindLocationTitle", true);
            statusProvider.SetError(textOrLineSelection, string.Empty);

            double searchDistance = searchDistanceEdit.Distance;
            // The squared distance is used to compare point spacing without taking square roots.
            double searchDistanceSquared = searchDistance * searchDistance;
            int targetsTotal = 0;
            int targetsAdjusted = 0;
            int intersectionsTotal = 0;
            int sourcesUsed = 0;

            // Both selections are copied into arrays first, because addLinestringFromPolyseg and
            // BuildPolysegs add replacement serials to the target selection while the loops run.
            int targetCount = textOrLineSelection.Count;
            ISnapIn[] targets = new ISnapIn[targetCount];
            textOrLineSelection.CopyTo(targets, 0);
            int sourceCount = proximitiesSelection.Count;
            ISnapIn[] sources = new ISnapIn[sourceCount];
            proximitiesSelection.CopyTo(sources, 0);

            // Sources are built in world coordinates, with their vertical profiles, so the
            // crossing points and source stations match the target geometry.
            ICoordinateSystemDefinition coordinateSystemDefinition = ((WorldView)VceProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldContainer)).CoordinateSystemDefinition;

            // BuildPolysegs returns true when the progress bar stops it, in which case nothing
            // more is done.
            if (BuildPolysegs(coordinateSystemDefinition, sources, out Brimeto.Vce.Geometry.PolySeg.PolySeg[] sourcePolysegs, true, out Brimeto.Vce.Geometry.PolySeg.PolySeg[] verticalPolysegs))
            {
                return false;
            }

            CYRAREX_ProgressBar.Description = string.Empty;

            for (int targetIndex = 0; targetIndex < targets.Length; ++targetIndex)
            {
                ISnapIn snapIn = targets[targetIndex];

                IPolyseg target = snapIn as IPolyseg;
                if (target == null)
                {
                    continue;
                }

                // The target's geometry is computed before any conversion, so empty or non-polyseg
                // targets are skipped without being replaced.
                Brimeto.Vce.Geometry.PolySeg.PolySeg targetPoly = target.ComputePolySeg();
                if (targetPoly == null || targetPoly.NumberOfNodes == 0)
                {
                    continue;
                }

                Linestring targetLinestring = snapIn as Linestring;
                if (targetLinestring == null)
                {
                    targetLinestring = addLinestringFromPolyseg(snapIn.SerialNumber, VceProject);
                    if (targetLinestring == null)
                    {
                        continue;
                    }
                }

                // Geometry computed in an object coordinate system is recomputed from the
                // linestring so target stations match the stations stored on the linestring.
                if (targetPoly.OCSToWorld != null)
                {
                    targetPoly = targetLinestring.ComputePolySeg();
                }

                ++targetsTotal;
                // Integer progress over the first third: with 3 targets the values are 11, 22 and
                // 33; a true result from SetProgress ends the run.
                if (CYRAREX_ProgressBar.SetProgress(33 * targetsTotal / targetCount))
                {
                    return false;
                }

                // Stations are computed before cloning so the extended copy keeps the original
                // station values for the original part of the line.
                targetPoly.ComputeStationing();
                if (!targetPoly.IsClosed)
                {
                    // An open target is extended on a copy, by the search distance at each end, so
                    // crossings just past its ends are found; a target whose extension does not
                    // return AlreadyThere is skipped.
                    targetPoly = (Brimeto.Vce.Geometry.PolySeg.PolySeg)targetPoly.Clone();
                    if (targetPoly == null)
                    {
                        continue;
                    }

                    if (searchDistance > 0.001)
                    {
                        if (targetPoly.ExtendStart(false, true, searchDistance, true) != MergeRegion.AlreadyThere)
                        {
                            continue;
                        }

                        if (targetPoly.ExtendEnd(false, true, searchDistance, true) != MergeRegion.AlreadyThere)
                        {
                            continue;
                        }
                    }
                }

                // Lets targetsAdjusted count each target once, however many crossings it receives.
                bool firstTargetAdjustment = true;

                // Intersections of the target with each of the extended sources.
                Intersections intersections = new Intersections();

                for (int sourceIndex = 0; sourceIndex < sourceCount; ++sourceIndex)
                {
                    Brimeto.Vce.Geometry.PolySeg.PolySeg sourcePoly = sourcePolysegs[sourceIndex];
                    if (sourcePoly == null || sourcePoly.NumberOfNodes == 0)
                    {
                        continue;
                    }

                    IPolyseg source = sources[sourceIndex] as IPolyseg;

                    if (!targetPoly.Intersect(sourcePoly, true, intersections) || intersections.Count <= 0)
                    {
                        continue;
                    }

                    // Counts sources that cross the target, not individual crossing points, and
                    // counts a source again for each target it crosses.
                    ++intersectionsTotal;

                    bool firstSourceAdjustment = true;

                    // Remove Repeated Intersections
                    for (int index2 = intersections.Count - 1; index2 >= 0; --index2)
                    {
                        Intersection a = intersections[index2];

                        if (a.Segment1 == null || a.Segment2 == null)
                            continue;

                        bool segment1Visible = a.Segment1.Visible;
                        bool segment2Visible = a.Segment2.Visible;
                        if (segment1Visible && segment2Visible)
                        {
                            continue;
                        }

                        // T1 and T2 are the crossing parameters on the target and source segments;
                        // the ±0.0001 bounds decide whether the next node, the previous node, or
                        // both near the segment start, are checked.
                        if (a.T1 > -0.0001)
                        {
                            if (a.Segment1.Node != null && a.Segment1.Node.Next != null && a.Segment1.Node.Next != targetPoly.LastNode && a.Segment1.Node.Next.Visible)
                            {
                                segment1Visible = true;
                            }
                        }

                        if (a.T1 < 0.0001)
                        {
                            if (a.Segment1.Node != null && a.Segment1.Node.Previous != null && a.Segment1.Node.Previous != targetPoly.FirstNode && a.Segment1.Node.Previous.Visible)
                            {
                                segment1Visible = true;
                            }
                        }

                        if (a.T2 > -0.0001)
                        {
                            if (a.Segment2.Node != null && a.Segment2.Node.Next != null && a.Segment2.Node.Next != sourcePoly.LastNode && a.Segment2.Node.Next.Visible)
                            {
                                segment2Visible = true;
                            }
                        }

                        if (a.T2 < 0.0001)
                        {
                            if (a.Segment2.Node != null && a.Segment2.Node.Previous != null && a.Segment2.Node.Previous != sourcePoly.FirstNode && a.Segment2.Node.Previous.Visible)
                            {
                                segment2Visible = true;
                            }
                        }

                        if (segment1Visible && segment2Visible)
                        {
                            continue;
                        }

                        // A crossing that lies on an invisible segment is dropped when any other
                        // crossing is closer than ten times the squared search distance; with a
                        // search distance of 0.025 the limit on Length2 is 0.00625.
                        for (int index3 = 0; index3 < intersections.Count; ++index3)
                        {
                            if (index3 != index2 &&
                                Line2D.Length2(ref a.Point, ref intersections[index3].Point) < 10.0 * searchDistanceSquared)
                            {
                                intersections.RemoveAt(index2);
                                break;
                            }
                        }
                    }

                    for (int index4 = 0; index4 < intersections.Count; ++index4)
                    {
                        Brimeto.Vce.Geometry.PolySeg.Segment.Segment segmentHint;
                        double segmentParameter;
                        Point3D point;
                        double targetStation;
                        double sourceStation;
                        Vector3D tangent;
                        double offset;
                        Side side;
                        // Both lines must locate the crossing point: the target call gives the
                        // station where the elevation is written, the source call gives the source
                        // station and the point whose Z is used.
                        if (!targetPoly.FindPointFromPoint(intersections[index4].Point, out segmentHint, out segmentParameter,
                                out point, out targetStation, out tangent, out offset, out side) ||
                            !sourcePoly.FindPointFromPoint(intersections[index4].Point, out segmentHint, out segmentParameter,
                                out point, out sourceStation, out tangent, out offset, out side))
                        {
                            continue;
                        }

                        // Without a vertical profile the elevation is the Z of the located source
                        // point.
                        double z = point.Z;
                        Brimeto.Vce.Geometry.PolySeg.PolySeg verticalPoly = verticalPolysegs[sourceIndex];
                        if (verticalPoly != null)
                        {
                            if (double.IsNaN(z))
                            {
                                z = 0.0;
                            }

                            // Sources that are not linestrings always have their profile extended;
                            // linestrings follow their own ExtendVertical setting.
                            bool extendVertical = true;
                            if (source is Linestring)
                            {
                                extendVertical = ((Linestring)source).ExtendVertical;
                            }

                            if (extendVertical)
                            {
                                // The profile is cloned before Extend so the stored array entry is
                                // not lengthened again for the next crossing; the extension is ten
                                // times the search distance.
                                verticalPoly = (Brimeto.Vce.Geometry.PolySeg.PolySeg)verticalPoly.Clone();
                                verticalPoly.Extend(10.0 * searchDistance);
                            }

                            // The profile is looked up by station along X, and its Y value becomes
                            // the elevation; a crossing whose station falls outside the profile is
                            // skipped.
                            Point3D stationPoint = new Point3D(sourceStation, z);
                            if (!verticalPoly.LocateX(stationPoint, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment _, out Point3D located, out bool _))
                            {
                                continue;
                            }

                            z = located.Y;
                        }

                        if (!addLinestringPoint(targetLinestring, targetStation, z))
                        {
                            continue;
                        }

                        // Only successful writes count towards the adjusted targets and used
                        // sources.
                        if (firstTargetAdjustment)
                        {
                            ++targetsAdjusted;
                        }

                        firstTargetAdjustment = false;
                        if (firstSourceAdjustment)
                        {
                            ++sourcesUsed;
                        }

                        firstSourceAdjustment = false;
                        // When asked, the source linestring receives the same elevation at its own
                        // station, keeping both lines in agreement at the crossing.
                        if (source is Linestring && elevateSourcesCheckBox.Checked)
                        {
                            addLinestringPoint((Linestring)source, sourceStation, z);
                        }
                    }
                }
            }

            // Reported when no target could be turned into usable geometry, not when targets
            // simply had no crossings.
            if (targetsTotal <= 0)
            {
                statusProvider.SetError(textOrLineSelection, AssemblyContext.GetResourceString("LineClippingValuesMessages", true));
                return false;
            }

            string s = string.Format(AssemblyContext.GetResourceString("ElevationsHaveBeenChanged", true), targetsAdjusted);
            s = s + " " + string.Format(AssemblyContext.GetResourceString("LocationsHaveBeenSkipped", true), intersectionsTotal, sourcesUsed);
            resultLabel.Text = s;
            resultLabel.Refresh();
            return true;
        }

        /// <summary>
        /// Points mode: elevates each target at the station nearest each selected point that lies
        /// within the search distance of it, using the point's own Z. Returns false when no point
        /// is found among the sources or no target is usable.
        /// </summary>
        private bool RunByPoints()
        {
            statusProvider.SetError(textOrLineSelection, string.Empty);

            double searchDistance = searchDistanceEdit.Distance;
            int targetsTotal = 0;
            int targetsAdjusted = 0;
            int pointsTotal = 0;
            int pointsUsed = 0;

            // Copied to an array because converting a target adds its replacement to the same
            // selection.
            ISnapIn[] targets = new ISnapIn[textOrLineSelection.Count];
            textOrLineSelection.CopyTo(targets, 0);

            for (int targetIndex = 0; targetIndex < targets.Length; ++targetIndex)
            {
                ISnapIn snapIn = targets[targetIndex];
                IPolyseg target = snapIn as IPolyseg;
                if (target == null)
                {
                    continue;
                }

                Brimeto.Vce.Geometry.PolySeg.PolySeg targetPoly = target.ComputePolySeg();
                if (targetPoly == null || targetPoly.NumberOfNodes == 0)
                {
                    continue;
                }

                ++targetsTotal;
                Linestring targetLinestring = snapIn as Linestring;
                if (targetLinestring == null)
                {
                    targetLinestring = addLinestringFromPolyseg(snapIn.SerialNumber, VceProject);
                    if (targetLinestring == null)
                    {
                        continue;
                    }
                }

                bool adjusted = false;
                foreach (ISnapIn sourceSnapIn in proximitiesSelection)
                {
                    IPointLocation point = sourceSnapIn as IPointLocation;
                    if (point == null)
                    {
                        continue;
                    }

                    ++pointsTotal;
                    // The offset is the distance from the line to the point; points farther than
                    // the search distance are counted in pointsTotal but not used.
                    if (targetPoly.FindPointFromPoint(point.Position, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment _, out double _, out Point3D _,
                            out double station, out Vector3D _, out double offset, out Side _) && !(offset > searchDistance))
                    {
                        adjusted = true;
                        // pointsUsed counts every match, including a point used by several
                        // targets.
                        addLinestringPoint(targetLinestring, station, point.Position.Z);
                        ++pointsUsed;
                    }
                }

                // pointsTotal accumulates over all targets and the source list is the same for
                // each, so this fails right after the first usable target when the selection holds
                // no point at all.
                if (pointsTotal <= 0)
                {
                    statusProvider.SetError(proximitiesSelection, AssemblyContext.GetResourceString("ErrorNoPointsFound", true));
                    return false;
                }

                if (adjusted)
                {
                    ++targetsAdjusted;
                }
            }

            if (targetsTotal <= 0)
            {
                statusProvider.SetError(textOrLineSelection, AssemblyContext.GetResourceString("ErrorNoLinesToElevate", true));
                return false;
            }

            string s = string.Format(AssemblyContext.GetResourceString("LinesHaveBeenElevated", true), targetsAdjusted);
            s = s + " " + string.Format(AssemblyContext.GetResourceString("PointsHaveBeenUsed", true), pointsTotal, pointsUsed);
            resultLabel.Text = s;
            resultLabel.Refresh();
            return true;
        }

        /// <summary>
        /// Text modes: elevates targets at the texts near them and, when useLocationsCheckBox is
        /// checked, also at the spot locations near them, then reports counts and stores the texts
        /// that were not used in a named user selection.
        /// </summary>
        private bool RunByTextOrLines()
        {
            CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("LineClipping", true);
            statusProvider.SetError(textOrLineSelection, string.Empty);
            // Both selections stop following the global selection and it is cleared, so the
            // conversions and selection changes below do not feed back into the picked sets.
            proximitiesSelection.ProcessGlobalSelectionChanges = false;
            textOrLineSelection.ProcessGlobalSelectionChanges = false;
            GlobalSelection.Clear();

            double searchDistance = searchDistanceEdit.Distance;
            int targetsTotal = 0;
            int targetsAdjusted = 0;
            int targetCount = textOrLineSelection.Count;
            ISnapIn[] targets = new ISnapIn[targetCount];
            textOrLineSelection.CopyTo(targets, 0);

            // BuildPolysegs replaces converted entries in targets with their new linestrings, so
            // the later casts of targets[index] to Linestring find them; no vertical profiles are
            // needed here.
            if (BuildPolysegs(null, targets, out Brimeto.Vce.Geometry.PolySeg.PolySeg[] targetPolysegs, false, out Brimeto.Vce.Geometry.PolySeg.PolySeg[] _))
            {
                return false;
            }

            // The text positions are matched first and mark their spots as used, so the location
            // pass below cannot use the same text twice.
            if (RunTextProximity(targets, targetPolysegs, out int proximityCount))
            {
                return false;
            }

            CYRAREX_ProgressBar.Description = string.Empty;

            if (useLocationsCheckBox.Checked)
            {
                if (CYRAREX_ProgressBar.Cancelled)
                {
                    return false;
                }

                // Text using locations
                for (int index = 0; index < targets.Length; ++index)
                {
                    // Progress continues from 8, where RunTextProximity stopped, and reaches at
                    // most 40: with 4 targets the values are 8, 16, 24 and 32.
                    if (CYRAREX_ProgressBar.SetProgress(8 + index * 32 / targetCount))
                    {
                        return false;
                    }

                    Brimeto.Vce.Geometry.PolySeg.PolySeg targetPoly = targetPolysegs[index];
                    if (targetPoly == null)
                    {
                        continue;
                    }

                    // Counts targets that have geometry, whether or not any spot lands on them.
                    ++targetsTotal;
                    bool flag = false;
                    foreach (Takeoff.Reports.Spot spot in elevatePoint.Spots)
                    {
                        if (spot.Used)
                        {
                            continue;
                        }

                        Point3D location = spot.Location;
                        if (!targetPoly.FindPointFromPoint(location, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out double segmentParameter, out Point3D _,
                                out double station, out Vector3D _, out double offset, out Side _) || offset > searchDistance)
                        {
                            continue;
                        }

                        // The spot's text supplies the elevation through the line chosen for it; a
                        // spot whose text has no selected line is skipped.
                        Takeoff.Reports.TextLine textLine = elevatePoint.SelectedLine(spot.Text);
                        if (textLine == null)
                        {
                            continue;
                        }

                        double textElevation = textLine.Elevation;
                        // The elevation is the base elevation plus the text elevation, with a NaN
                        // text elevation counted as 0; with a base of 100 and a text of 2.5 the
                        // written elevation is 102.5.
                        double elevation = elevationEdit.Elevation + (double.IsNaN(textElevation) ? 0.0 : textElevation);
                        flag = true;
                        // A spot is marked used as soon as it matches, so it is not applied to a
                        // second target.
                        spot.Used = true;

                        // Move the station onto a segment end when it lies within the search distance.
                        if (!segment.Visible)
                        {
                            // On an invisible segment a negative station means the point lies
                            // before the line's start, and it is pulled onto the segment's end
                            // station when close enough; otherwise it is pulled onto the segment's
                            // begin station. With begin 10, end 20, station 19.99 and search
                            // distance 0.025 on a visible segment, the parameter is above 0.5 and
                            // 20 − 19.99 = 0.01 is below 0.025, so the station becomes 20.
                            if (station < 0.0)
                            {
                                if (segment.EndStation - station < searchDistance)
                                {
                                    station = segment.EndStation;
                                }
                            }
                            else if (station - segment.BeginStation < searchDistance)
                            {
                                station = segment.BeginStation;
                            }
                        }
                        else if (segmentParameter > 0.5)
                        {
                            if (segment.EndStation - station < searchDistance)
                            {
                                station = segment.EndStation;
                            }
                        }
                        else if (station - segment.BeginStation < searchDistance)
                        {
                            station = segment.BeginStation;
                        }

                        addLinestringPoint(targets[index] as Linestring, station, elevation);
                    }

                    if (flag)
                    {
                        ++targetsAdjusted;
                    }
                }

                // Only reported when neither pass elevated anything through a target; it is
                // checked only when the location pass ran.
                if (targetsTotal <= 0 && proximityCount <= 0)
                {
                    statusProvider.SetError(textOrLineSelection, AssemblyContext.GetResourceString("ErrorNoLocationFound", true));
                    return false;
                }
            }

            int usedCount = 0;
            int unusedCount = 0;
            List<uint> unusedTexts = new List<uint>();
            // In text-with-locations mode spots that are not valid are left out of both counts;
            // every other spot counts as used or unused.
            foreach (Takeoff.Reports.Spot spot in elevatePoint.Spots)
            {
                if (textAndLocationsRadioButton.Checked && !spot.IsValid)
                {
                    continue;
                }

                if (spot.Used)
                {
                    ++usedCount;
                }
                else
                {
                    ++unusedCount;
                    if (spot.Text != null && spot.Text.Text != null)
                    {
                        unusedTexts.Add(spot.Text.Text.SerialNumber);
                    }
                }
            }

            string resultText;
            if (proximityCount > 0)
            {
                resultText = string.Format(AssemblyContext.GetResourceString("TheNumberWasUsed", true), proximityCount) + "And";
            }
            else
            {
                resultText = string.Empty;
            }

            resultText += string.Format(AssemblyContext.GetResourceString("TheNumberWasNotUsed", true), targetsAdjusted);

            // The count message depends on the mode, choosing the resource for locations or for
            // text.
            string resourceName = "Select" + (textAndLocationsRadioButton.Checked ? "AndLocation" : "AndText");
            resultText += string.Format(AssemblyContext.GetResourceString(resourceName, true), usedCount, unusedCount);

            resultLabel.Text = resultText;
            resultLabel.Refresh();

            // Looks for an existing user selection with the computed name among the project's
            // static selections, and creates it when missing, so repeated runs reuse one
            // selection.
            StaticSelectionCollection selectionCollection = VceProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.SpecialContainer) as StaticSelectionCollection;
            string selectionName = "Dollar" + AssemblyContext.GetResourceString("LineClipping", true);
            UserSelection userSelection = null;

            foreach (StaticSelection staticSelection in (EntityContainerBase)selectionCollection)
            {
                if (!(staticSelection is UserSelection) || !(staticSelection.Name == selectionName))
                {
                    continue;
                }

                userSelection = staticSelection as UserSelection;
                break;
            }

            if (userSelection == null)
            {
                userSelection = selectionCollection.Add(typeof(UserSelection).GUID) as UserSelection;
                userSelection.Name = selectionName;
            }

            // The selection is emptied first, so afterwards it holds exactly the unused texts of
            // this run.
            userSelection.Clear();
            foreach (uint serialNumber in unusedTexts)
            {
                userSelection.Add(serialNumber);
            }

            return true;
        }

        /// <summary>
        /// Builds one polyseg per entity in pArray, in the given coordinate system, stationed and,
        /// when open, extended by the search distance at both ends; entries that cannot be built
        /// stay null. When computeVerticalPolysegs is set, vpArray gets each entity's vertical
        /// profile at the same index. Non-linestring entities are converted in place in pArray.
        /// Returns true only when the progress bar stops it.
        /// </summary>
        private bool BuildPolysegs(
            ICoordinateSystemDefinition definition,
            ISnapIn[] pArray,
            out Brimeto.Vce.Geometry.PolySeg.PolySeg[] ppArray,
            bool computeVerticalPolysegs,
            out Brimeto.Vce.Geometry.PolySeg.PolySeg[] vpArray)
        {
            CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("CalculatingLocations", true);
            double pzDistance = searchDistanceEdit.Distance;
            int length = pArray.Length;
            ppArray = new Brimeto.Vce.Geometry.PolySeg.PolySeg[length];

            if (computeVerticalPolysegs)
            {
                vpArray = new Brimeto.Vce.Geometry.PolySeg.PolySeg[length];
            }
            else
            {
                vpArray = null;
            }

            for (int index = 0; index < length; ++index)
            {
                ISnapIn snapIn = pArray[index];
                // Entries are reset one by one, so any entity that fails a later step leaves null
                // at its index and callers skip it.
                ppArray[index] = null;

                if (computeVerticalPolysegs)
                {
                    vpArray[index] = null;
                }

                if (snapIn is IPolyseg mutable)
                {
                    Brimeto.Vce.Geometry.PolySeg.PolySeg polyH = mutable.ComputePolySeg(definition);
                    if (polyH != null)
                    {
                        if (polyH.NumberOfNodes == 0)
                            continue;

                        // Progress covers the first third, measured by entity index: with 3
                        // entities the values are 0, 11 and 22.
                        if (CYRAREX_ProgressBar.SetProgress(index * 33 / length))
                        {
                            return true;
                        }

                        // When conversion fails, the entity is dropped only if no coordinate
                        // system was given; with one, as for intersection sources, the original
                        // entity is still used.
                        if (!(snapIn is Linestring))
                        {
                            Linestring linestring = addLinestringFromPolyseg(snapIn.SerialNumber, VceProject);
                            if (linestring != null)
                            {
                                pArray[index] = linestring;
                                mutable = linestring;
                            }
                            else if (definition == null)
                            {
                                continue;
                            }
                        }

                        // As for targets in RunByIntersections, geometry computed in an object
                        // coordinate system is recomputed from the entity so stations match its
                        // own.
                        if (polyH.OCSToWorld != null)
                        {
                            polyH = mutable.ComputePolySeg();
                        }

                        polyH.ComputeStationing();
                        if (!polyH.IsClosed)
                        {
                            polyH = (Brimeto.Vce.Geometry.PolySeg.PolySeg)polyH.Clone();
                            if (polyH == null)
                                continue;

                            if (pzDistance > 0.001)
                            {
                                // An open line whose extension does not return AlreadyThere keeps
                                // a null entry and is left out.
                                if (polyH.ExtendStart(false, true, pzDistance, false) != MergeRegion.AlreadyThere)
                                    continue;

                                if (polyH.ExtendEnd(false, true, pzDistance, false) != MergeRegion.AlreadyThere)
                                    continue;
                            }
                        }

                        ppArray[index] = polyH;

                        // The cast requires every polyseg that reaches this point to also provide
                        // a vertical profile.
                        if (computeVerticalPolysegs)
                            vpArray[index] = ((IVerticalPolyseg)mutable).ComputeVerticalPolySeg();
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Elevates line at station with the spot's text elevation plus the base elevation, but
        /// only when the spot's location lies within the given squared distance of point and its
        /// text has a selected line.
        /// </summary>
        private bool findTextBelongsToLine(Takeoff.Reports.Spot spot,
            Linestring line, double station,
            Point3D point, double minimumDistanceSquared)
        {
            Point3D location = spot.Location;
            if (!(Line2D.Length2(ref point, ref location) < minimumDistanceSquared))
            {
                return false;
            }

            Takeoff.Reports.TextLine textLine = elevatePoint.SelectedLine(spot.Text);
            if (textLine == null)
            {
                return false;
            }

            double num = textLine.Elevation;
            double elevation = elevationEdit.Elevation + (double.IsNaN(num) ? 0.0 : num);
            addLinestringPoint(line, station, elevation);
            return true;
        }

        /// <summary>
        /// Runs work inside a macro transaction named after the command; the method call is
        /// committed only when work returns true. On false it returns before Commit and before the
        /// end mark is added, and the using block still disposes the method call.
        /// </summary>
        private bool BeginTransaction(ElevateMethod work)
        {
            ITransactionControl transactionManager = VceProject.TransactionManager;
            transactionManager.AddBeginMark(CommandGranularity.Macro, Command.Caption);
            using (TransactMethodCall methodCall = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionManager))
            {
                if (!work())
                {
                    return false;
                }

                methodCall.Commit();
            }

            transactionManager.AddEndMark(CommandGranularity.Macro);
            return true;
        }

        /// <summary>
        /// Shows the wait cursor for both validation and the run; a failed check leaves the
        /// transaction unopened.
        /// </summary>
        private void ElevateByIntersections(object sender, EventArgs e)
        {
            using (new PostWaitCursor())
            {
                if (!CheckIntersectionControlsValid())
                {
                    return;
                }

                BeginTransaction(RunByIntersections);
            }
        }

        private void ElevateByPoints(object sender, EventArgs e)
        {
            using (new PostWaitCursor())
            {
                if (!CheckPointControlsValid())
                {
                    return;
                }

                BeginTransaction(RunByPoints);
            }
        }

        /// <summary>
        /// Validation and the run each get their own wait cursor, so the cursor is released while
        /// PrefixSuffixDlg is shown.
        /// </summary>
        private void ElevateByText(object sender, EventArgs e)
        {
            using (new PostWaitCursor())
            {
                if (!CheckTextControlsValid())
                {
                    return;
                }
            }

            // The dialog appears only when more than one prefix/suffix was collected; cancelling
            // it stops the command without changes.
            if (elevatePoint.PrefixSuffix.Count > 1 &&
                new PrefixSuffixDlg(elevatePoint.PrefixSuffix.GetList(), Command).ShowDialog((IWin32Window)BrimetoOffice.TheOffice.MainWindow) == DialogResult.Cancel)
            {
                return;
            }

            using (new PostWaitCursor())
            {
                // Location mode pairs the texts with the location spots; plain text mode makes
                // spots from the texts themselves, which RunByTextOrLines then consumes.
                if (textAndLocationsRadioButton.Checked)
                {
                    elevatePoint.RemoveDuplicate();
                    elevatePoint.AssignText();
                    elevatePoint.CheckSameText();
                }
                else
                {
                    elevatePoint.CreateSpotsFromText();
                }

                BeginTransaction(RunByTextOrLines);
            }
        }

        /// <summary>
        /// Both text modes go to ElevateByText; the points and lines modes have their own paths.
        /// </summary>
        void Ok_Click(object sender, EventArgs e)
        {
            if (pointsRadioButton.Checked)
            {
                ElevateByPoints(sender, e);
            }
            else if (linesRadioButton.Checked)
            {
                ElevateByIntersections(sender, e);
            }
            else
            {
                ElevateByText(sender, e);
            }
        }

        // Elevates the lines at the texts that lie within the search distance of them (the text's own position),
        // each text used once; true where the run was cancelled.
        private bool RunTextProximity(ISnapIn[] targets, Brimeto.Vce.Geometry.PolySeg.PolySeg[] targetPolysegs, out int proximityCount)
        {
            // Progress here spans 0 to 8, and Math.Max keeps the division valid for an empty
            // target array.
            proximityCount = 0;
            double searchDistance = searchDistanceEdit.Distance;
            for (int index = 0; index < targets.Length; ++index)
            {
                if (CYRAREX_ProgressBar.SetProgress(index * 8 / Math.Max(1, targets.Length)))
                {
                    return true;
                }

                Brimeto.Vce.Geometry.PolySeg.PolySeg targetPoly = targetPolysegs[index];
                if (targetPoly == null)
                {
                    continue;
                }

                foreach (Takeoff.Reports.Spot spot in elevatePoint.Spots)
                {
                    // The text's alignment point, not the spot location, is matched against the
                    // line; a spot without text, already used, without a selected line, or farther
                    // than the search distance is skipped.
                    Takeoff.Reports.TextLine textLine = spot.Text == null ? null : elevatePoint.SelectedLine(spot.Text);
                    if (spot.Used || textLine == null || !targetPoly.FindPointFromPoint(spot.Text.Text.AlignmentPoint, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment _, out double _,
                            out Point3D _, out double station, out Vector3D _, out double offset, out Side _) || offset > searchDistance)
                    {
                        continue;
                    }

                    // Each matching spot is consumed once and counted; lines without a linestring
                    // at this index are passed as null, which addLinestringPoint ignores.
                    spot.Used = true;
                    ++proximityCount;
                    addLinestringPoint(targets[index] as Linestring, station, elevationEdit.Elevation + (double.IsNaN(textLine.Elevation) ? 0.0 : textLine.Elevation));
                }
            }

            return false;
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        /// <summary>
        /// All groups hide the expansion indicator, so every collapse is cancelled and both groups
        /// stay open.
        /// </summary>
        void explorerBar_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the proximity selection's error as soon as its contents change.
        /// </summary>
        void proximitiesSelection_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            statusProvider.SetError(proximitiesSelection, String.Empty);
        }

        /// <summary>
        /// Only the selection that has focus follows the global selection, so picking in the
        /// drawing fills one list at a time.
        /// </summary>
        void proximitiesSelection_Enter(object sender, EventArgs e)
        {
            proximitiesSelection.ProcessGlobalSelectionChanges = true;
            textOrLineSelection.ProcessGlobalSelectionChanges = false;
        }

        void textOrLineSelection_Enter(object sender, EventArgs e)
        {
            proximitiesSelection.ProcessGlobalSelectionChanges = false;
            textOrLineSelection.ProcessGlobalSelectionChanges = true;
        }

        /// <summary>
        /// Sets the proximity label for the checked mode and enables the elevation edit only for
        /// the two text modes, the only ones that read it.
        /// </summary>
        private void UpdateSelectionLabel()
        {
            bool flag = true;
            if (textRadioButton.Checked)
            {
                proximitiesSelectionLabel.Text = AssemblyContext.GetResourceString("ProximityTextToUseToElevateLines", true);
            }
            else if (textAndLocationsRadioButton.Checked)
            {
                proximitiesSelectionLabel.Text = AssemblyContext.GetResourceString("ProximityLocationsToUseToElevateLines", true);
            }
            else if (pointsRadioButton.Checked)
            {
                proximitiesSelectionLabel.Text = AssemblyContext.GetResourceString("ProximityPointToUseToElevateLines", true);
                flag = false;
            }
            else if (linesRadioButton.Checked)
            {
                proximitiesSelectionLabel.Text = AssemblyContext.GetResourceString("ProximityPolysegsToUseToElevateLines", true);
                flag = false;
            }

            elevationLabel.Enabled = flag;
            elevationEdit.Enabled = flag;
        }

        private void textRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateSelectionLabel();
        }

        private void textAndLocationsRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateSelectionLabel();
        }

        private void pointsRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateSelectionLabel();
        }

        private void linesRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateSelectionLabel();
        }

        /// <summary>
        /// Signature of the Run… methods that BeginTransaction runs inside the transaction; false
        /// means nothing is committed.
        /// </summary>
        private delegate bool ElevateMethod();
    }
}
