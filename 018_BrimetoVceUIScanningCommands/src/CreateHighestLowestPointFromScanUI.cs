/*
 * Shows the panel for a scanning command that finds the highest point, the lowest point or both in
 * the selected point cloud regions, and stores them as measure points. The user picks members and
 * a search type. Compute checks that at least one PointCloudRegion is selected, has the command
 * compute the points, and prints their formatted coordinates. OK then writes one measure point for
 * each defined result, inside a single undo mark and transaction. Changing the selection or the
 * type resets the command and clears the results, so OK is enabled again only by a fresh compute.
 */
#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required

namespace Brimeto.Vce.UI.ScanningCommands
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinExplorerBar;
    using Brimeto.DiskIO;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Core.TemporaryGraphics;
    using Brimeto.Vce.Data.Measure;
    using Brimeto.Vce.Data.Scanning;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Interfaces.Units;
    using Brimeto.Vce.Scanning.FeatureExtraction;
    using Brimeto.Vce.UI.BaseCommands;
    using Brimeto.Vce.UI.Client;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.UIManager;
    using SelectionContextMenuHandler = Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler;
    using Layer = Brimeto.Vce.Core.Components.Layer;
    using WorldViewTransientGraphics = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics;
    using DirectRefresh = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.DirectRefresh;

    /// <summary>Editor UI for CreateHighestLowestPointFromScanCmd</summary>
    [ToolboxItem(false)]
    public class CreateHighestLowestPointFromScanUI : ScanningCommandUI
    {
        /// <summary>
        /// Exists only between OnEnter and OnLeave; OnLeave disposes it and sets it to null.
        /// </summary>
        private SelectWithMousePolicy mouseMgr;
        private System.ComponentModel.IContainer components;
        private UltraExplorerBarContainerControl selectionContainer;
        private UltraExplorerBarContainerControl resultContainer;
        private StatusProvider ErrorProvider;
        private UltraExplorerBar explorerBar;
        private MemberSelection memberSelection;
        private System.Windows.Forms.ComboBox selectionTypeList;
        private System.Windows.Forms.Button computeButton;
        private System.Windows.Forms.RichTextBox RichTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label selectionTypeLabel;
        private System.Windows.Forms.Label selectionLabel;

        /// <summary>Dictionary that holds enum to static string conversions.</summary>
        private Dictionary<eHighestLowestType, string> selectionTypeTable = new Dictionary<eHighestLowestType, string>();

        /// <summary>initialize the initial comonents after object has been created</summary>
        public CreateHighestLowestPointFromScanUI(CreateHighestLowestPointFromScanCmd command)
            : base(command)
        {
            InitializeComponent();
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs whether or not disposing is true, so the command's graphics leave the world
            // view even on a finalizer-style dispose.
            RemoveTransientGraphics();
            base.Dispose(disposing);
        }

        /// <summary>removes the command's transient graphics from the world view</summary>
        private void RemoveTransientGraphics()
        {
            UIProject uiProject = BrimetoOffice.TheOffice.CurrentProject;
            // With no open project or core project there is no world view to clean, so the method
            // returns quietly.
            if (uiProject == null)
            {
                return;
            }
            Project project = uiProject.VceCoreProject;
            if (project == null)
            {
                return;
            }
            WorldViewTransientGraphics transientGraphics = WorldViewTransientGraphics.Instance(project);
            CreateHighestLowestPointFromScanCmd command = this.Command as CreateHighestLowestPointFromScanCmd;
            if (null != command)
            {
                // Removes the command's own refresh provider and invalidates the view so the
                // highlighted points disappear at once.
                transientGraphics.EnsureRemovedAndInvalidate(new DirectRefresh(command.TransientRefresh), true);
            }
        }

        /// <summary> upon load initialize strings, etc</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Insertion order sets the order of the combo items below, and the selected index is
            // later read as the enum value.
            this.selectionTypeTable[eHighestLowestType.HighestPoint] = StrongTypedStringTable.CreateHighestLowestPointFromScanUI_HighestPoint;
            this.selectionTypeTable[eHighestLowestType.LowestPoint] = StrongTypedStringTable.CreateHighestLowestPointFromScanUI_LowestPoint;
            this.selectionTypeTable[eHighestLowestType.BothHighestAndLowestPoint] = StrongTypedStringTable.CreateHighestLowestPointFromScanUI_BothHighestAndLowestPoint;

            SelectionContextMenuHandler contextMenuHandler = new SelectionContextMenuHandler();
            // Keeps the point cloud selection sub-command off the selection button's context menu.
            contextMenuHandler.ExcludedCommands = CommandStringTable.ScanningPointCloudsSelectionSubCmd;
            this.memberSelection.ButtonContextMenu = contextMenuHandler;

            // Locks the selection control to the world view's coordinate system.
            this.memberSelection.LockedCoordinateSystem = ((WorldView)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;
            
            foreach (KeyValuePair<eHighestLowestType, string> operationType in this.selectionTypeTable)
            {
                this.selectionTypeList.Items.Add(operationType.Value);
            }

            // The saved option is an index into the list; with no saved value it defaults to the
            // index of BothHighestAndLowestPoint. Setting the index fires SelectedIndexChanged,
            // which calls ClearStatusBox.
            this.selectionTypeList.SelectedIndex = OptionsManager.GetInt(CreateHighestLowestPointFromScanCmd.SelectionTypeOptions, (int)eHighestLowestType.BothHighestAndLowestPoint);

            this.memberSelection.OptionsButtonVisibility = false;
            this.RichTextBox.Clear();
            this.RichTextBox.Text = string.Empty;
        }

        /// <summary>upon entry creates, and make active mouse handler push</summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // A new policy is built on each entry, with the client support service resolved from
            // the server's lifetime scope.
            this.mouseMgr = new SelectWithMousePolicy(((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);

            // Down, up and cursor handlers are pushed here and removed in reverse order in
            // OnLeave, so each push has a matching removal.
            GestureDispatcher.PushActiveMouseDownHandler(new ViewMouseEventHandler(this.mouseMgr.MouseDownInView));
            GestureDispatcher.PushActiveMouseUpHandler(new ViewMouseEventHandler(this.mouseMgr.MouseUpInView));
            GestureDispatcher.PushActiveShowCursorHandler(new ShowCursorHandler(this.mouseMgr.ShowCursorHandler));
            GestureDispatcher.RedisplayCursor();
        }

        /// <summary>removes active mouse handler push, and disposes the mouse manager</summary>
        protected override void OnLeave(EventArgs e)
        {
            try
            {
                base.OnLeave(e);

                // New delegates over the same target and method are equal to the ones pushed in
                // OnEnter, which lets the removal match them.
                GestureDispatcher.RemoveActiveShowCursorHandler(new ShowCursorHandler(this.mouseMgr.ShowCursorHandler));
                GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(this.mouseMgr.MouseUpInView));
                GestureDispatcher.RemoveActiveMouseDownHandler(new ViewMouseEventHandler(this.mouseMgr.MouseDownInView));
                GestureDispatcher.RedisplayCursor();
            }
            finally
            {
                // In the finally block so the policy is released even if the base call or a
                // removal throws.
                this.mouseMgr.Dispose();
                this.mouseMgr = null;
            }
        }

        /// <summary> closes the command </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        /// <summary> Applies the parameter </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // Records whether a begin mark was added, so the end mark in finally is added only to
            // pair with it.
            bool marked = false;

            try
            {
                CreateHighestLowestPointFromScanCmd command = this.Command as CreateHighestLowestPointFromScanCmd;
                if (null != command)
                {
                    // Nothing has been computed, or the last compute found neither point, so no
                    // undo mark or transaction is opened.
                    if (!command.IsHighestDefined && !command.IsLowestDefined)
                    {
                        return;
                    }
                    // Groups the measure points added below into one global undo step under the
                    // command's caption.
                    project.TransactionManager.AddBeginMark(CommandGranularity.Global, command.Caption);
                    marked = true;
                    ITransactionControl transactionControl = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
                    using (TransactMethodCall openTransaction = new TransactMethodCall((ITransactionCollector)transactionControl))
                    {
                        MeasureCollection measures = MeasureCollection.ProvideMeasureCollection(project);
                        uint layerId = measures.DefaultLayerForMeasure;
                        // The measures' default layer is kept only if the concordance resolves it
                        // to a Layer; otherwise the points go to no layer (InvalidIdentifier).
                        if (layerId != Project.InvalidIdentifier && !(project.Concordance.Lookup(layerId) is Layer))
                        {
                            layerId = Project.InvalidIdentifier;
                        }
                        Color layerColor = Color.White;

                        // The lowest point is added before the highest. Each gets a unique name
                        // built from the localized label, and the serial number the command
                        // recorded for it.
                        if (command.IsLowestDefined)
                        {
                            string name = measures.GetUniqueName(StrongTypedStringTable.CreateHighestLowestPointFromScanUI_LowestPoint);
                            Vector3D position = new Vector3D(command.LowestPt.X, command.LowestPt.Y, command.LowestPt.Z);

                            ((MeasurePoint)measures.Add(typeof(MeasurePoint))).Measure(name, layerId, layerColor, position, command.LowestSerialNumber);
                        }
                        if (command.IsHighestDefined)
                        {
                            string name = measures.GetUniqueName(StrongTypedStringTable.CreateHighestLowestPointFromScanUI_HighestPoint);
                            Vector3D position = new Vector3D(command.HighestPt.X, command.HighestPt.Y, command.HighestPt.Z);

                            ((MeasurePoint)measures.Add(typeof(MeasurePoint))).Measure(name, layerId, layerColor, position, command.HighestSerialNumber);
                        }

                        // Resets the command and disables OK before commit. The point values have
                        // already been read into the measures, so clearing them here does not lose
                        // the result.
                        ClearStatusBox();

                        openTransaction.Commit();
                    }
                }
            }
            finally
            {
                if (marked)
                    project.TransactionManager.AddEndMark(CommandGranularity.Global);
            }
        }

        /// <summary> calls probe to compute the lowest/highest point</summary>
        private void ComputeClick(object sender, EventArgs e)
        {
            ICollectionOfEntities selection;
            bool validSelection = false;
            eHighestLowestType type;
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            // The index is cast to the enum, so this relies on the item order set up in OnLoad.
            type = (eHighestLowestType)this.selectionTypeList.SelectedIndex;

            // Clears any earlier error before checking again.
            this.ErrorProvider.SetError(this.memberSelection, "");
            selection = memberSelection.SelectedMembers(project);

            // A single PointCloudRegion anywhere in the selection is enough; other members may be
            // present too.
            foreach (ISnapIn member in selection)
            {
                if (member is PointCloudRegion)
                {
                    validSelection = true;
                    break;
                }
            }

            if (!validSelection)
            {
                this.ErrorProvider.SetError(this.memberSelection, StrongTypedStringTable.ScanningCmd_Error_InvalidSelection);
                this.memberSelection.Focus();
                return;
            }
            var commandBase = this.Command as CreateHighestLowestPointFromScanCmd;
            if (null == commandBase)
            {
                return;
            }
            // Passed by ref, so the command may replace the collection it was given.
            commandBase.ComputeHighestLowestPoints(ref selection, type);
            // If the command found neither point, the status box and OK are left as ClearStatusBox
            // last set them.
            if (!commandBase.IsHighestDefined && !commandBase.IsLowestDefined)
            {
                return;
            }
            var HighestPointPoint = commandBase.HighestPt;
            var LowestPointPoint = commandBase.LowestPt;

            // Each point adds three lines: label, coordinates, blank. Both mode lists the highest
            // point first, then the lowest.
            List<string> listForStatusBox = new List<string>();

            if (type == eHighestLowestType.HighestPoint)
            {
                this.ToStatusBox(HighestPointPoint, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_HighestPoint + StrongTypedStringTable.CommonStrings_Colon, ref listForStatusBox);
            }
            else if (type == eHighestLowestType.LowestPoint)
            {
                this.ToStatusBox(LowestPointPoint, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_LowestPoint + StrongTypedStringTable.CommonStrings_Colon, ref listForStatusBox);
            }
            else
            {
                this.ToStatusBox(HighestPointPoint, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_HighestPoint + StrongTypedStringTable.CommonStrings_Colon, ref listForStatusBox);
                this.ToStatusBox(LowestPointPoint, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_LowestPoint + StrongTypedStringTable.CommonStrings_Colon, ref listForStatusBox);
            }

            this.RichTextBox.Lines = listForStatusBox.ToArray();
            // This is the only place OK is enabled; selection changes, type changes and a
            // completed OK all disable it again.
            this.OkButton.Enabled = true;
        }

        /// <summary>adds the message and the formatted point to the status box lines</summary>
        private void ToStatusBox(System.Windows.Media.Media3D.Point3D point, string message, ref List<string> stringStatusBox)
        {
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            // The separator comes from the UI culture, so it is "," under en-US but ";" under many
            // European cultures.
            string separator = System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator;
            // Y is formatted as easting and X as northing, each with the project's coordinate
            // units and precision.
            string y = project.Units.Coordinate.Format(CoordinateType.Cartesian_Y_Easting, point.Y);
            string x = project.Units.Coordinate.Format(CoordinateType.Cartesian_X_Northing, point.X);
            string z = project.Units.Coordinate.Format(CoordinateType.Cartesian_Z, point.Z);

            // With the default ENU order the line reads easting, northing, height. For example,
            // X=100, Y=200, Z=5 with "," gives "200,100,5" (each value formatted); under a
            // reversed order x and y swap and the line reads "100,200,5".
            if (IsNorthingEastingReversed)
            {
                string tempVar = x;
                x = y;
                y = tempVar;
            }

            stringStatusBox.Add(message);
            stringStatusBox.Add(y + separator + x + separator + z);
            // The blank line separates this point's block from the next when both points are
            // listed.
            stringStatusBox.Add("");
        }

        /// <summary>clears compuatation and disables ok</summary>
        private void ClearStatusBox()
        {
            CreateHighestLowestPointFromScanCmd commandBase = this.Command as CreateHighestLowestPointFromScanCmd;
            if (null != commandBase)
            {
                // Resetting the command clears its computed points, so OK cannot save stale
                // results after the inputs change.
                commandBase.Reset();
            }
            // Redraws the world view so the transient highlight of the old points goes away.
            WorldViewTransientGraphics.Instance(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).Invalidate(true);

            this.RichTextBox.Clear();
            this.OkButton.Enabled = false;
        }

        /// <summary>Determines if northing and easting are reversed.  (Normally, ENU.)</summary>
        /// <returns>True if northing and easting are reversed.</returns>
        public bool IsNorthingEastingReversed
        {
            get
            {
                Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                // Any order other than ENU or ENV counts as reversed, so ToStatusBox puts northing
                // first for every other order.
                return !(project.Units.Coordinate.CoordinateOrder == CoordinateOrder.ENU || project.Units.Coordinate.CoordinateOrder == CoordinateOrder.ENV);
            }
        }

        /// <summary>enables/clears the status box based on selection change</summary>
        private void OnSelectionChange(object sender, ValueChangedEventArgs e)
        {
            // Clears first, so even a valid new selection needs a new Compute before OK is
            // enabled.
            ClearStatusBox();

            this.ErrorProvider.SetError(this.memberSelection, "");
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            var selection = this.memberSelection.SelectedMembers(project);
            var validSelection = false;

            foreach (ISnapIn member in selection)
            {
                if (member is PointCloudRegion)
                {
                    validSelection = true;
                    break;
                }
            }

            // Valid only when the selection has members and at least one of them is a
            // PointCloudRegion; otherwise the error is shown and the selection control gets focus.
            if (validSelection && selection.Count != 0)
            {
                return;
            }
            this.ErrorProvider.SetError(this.memberSelection, StrongTypedStringTable.ScanningCmd_Error_InvalidSelection);
            this.memberSelection.Focus();
        }

        /// <summary>on clicking of the list item clears the status box  </summary>
        private void SelectionTypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A different search type makes the earlier result meaningless, so it is discarded.
            ClearStatusBox();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but left empty; the setup that runs on load is in
        /// the OnLoad override.
        /// </summary>
        private void CreateHighestLowestPointFromScanUI_Load(object sender, EventArgs e)
        {
        }

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateHighestLowestPointFromScanUI));
            UltraExplorerBarGroup selectionGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup resultGroup = new UltraExplorerBarGroup();
            this.selectionContainer = new UltraExplorerBarContainerControl();
            this.selectionLabel = new System.Windows.Forms.Label();
            this.selectionTypeList = new System.Windows.Forms.ComboBox();
            this.selectionTypeLabel = new System.Windows.Forms.Label();
            this.memberSelection = new MemberSelection();
            this.computeButton = new System.Windows.Forms.Button();
            this.resultContainer = new UltraExplorerBarContainerControl();
            this.RichTextBox = new System.Windows.Forms.RichTextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.ErrorProvider = new StatusProvider(this.components);
            this.explorerBar = new UltraExplorerBar();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.explorerBar).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // selectionContainer
            // 
            this.selectionContainer.Controls.Add(this.selectionLabel);
            this.selectionContainer.Controls.Add(this.selectionTypeList);
            this.selectionContainer.Controls.Add(this.selectionTypeLabel);
            this.selectionContainer.Controls.Add(this.memberSelection);
            this.selectionContainer.Controls.Add(this.computeButton);
            resources.ApplyResources(this.selectionContainer, "selectionContainer");
            this.selectionContainer.Name = "selectionContainer";
            // 
            // selectionLabel
            // 
            resources.ApplyResources(this.selectionLabel, "selectionLabel");
            this.selectionLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionLabel.Name = "selectionLabel";
            // 
            // selectionTypeList
            // 
            resources.ApplyResources(this.selectionTypeList, "selectionTypeList");
            this.selectionTypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectionTypeList.FormattingEnabled = true;
            this.selectionTypeList.Name = "selectionTypeList";
            this.selectionTypeList.SelectedIndexChanged += new System.EventHandler(this.SelectionTypeList_SelectedIndexChanged);
            // 
            // selectionTypeLabel
            // 
            resources.ApplyResources(this.selectionTypeLabel, "selectionTypeLabel");
            this.selectionTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionTypeLabel.Name = "selectionTypeLabel";
            // 
            // memberSelection
            // 
            resources.ApplyResources(this.memberSelection, "memberSelection");
            this.memberSelection.BackColor = System.Drawing.Color.Transparent;
            this.memberSelection.Name = "memberSelection";
            this.memberSelection.StatusProvider = null;
            this.memberSelection.ValueChanged += new ValueChangedEventHandler(this.OnSelectionChange);
            // 
            // computeButton
            // 
            resources.ApplyResources(this.computeButton, "computeButton");
            this.computeButton.Name = "computeButton";
            this.computeButton.UseVisualStyleBackColor = true;
            this.computeButton.Click += new System.EventHandler(this.ComputeClick);
            // 
            // resultContainer
            // 
            this.resultContainer.Controls.Add(this.RichTextBox);
            this.resultContainer.Controls.Add(this.OkButton);
            resources.ApplyResources(this.resultContainer, "resultContainer");
            this.resultContainer.Name = "resultContainer";
            // 
            // RichTextBox
            // 
            resources.ApplyResources(this.RichTextBox, "RichTextBox");
            this.RichTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBox.Name = "RichTextBox";
            this.RichTextBox.ReadOnly = true;
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.Enabled = false;
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.ContainerControl = this;
            // 
            // explorerBar
            // 
            this.explorerBar.AcceptsFocus = DefaultableBoolean.False;
            this.explorerBar.AnimationEnabled = false;
            this.explorerBar.Controls.Add(this.selectionContainer);
            this.explorerBar.Controls.Add(this.resultContainer);
            resources.ApplyResources(this.explorerBar, "explorerBar");
            selectionGroup.Container = this.selectionContainer;
            selectionGroup.Settings.ContainerHeight = 140;
            selectionGroup.Settings.HeaderVisible = DefaultableBoolean.False;
            selectionGroup.Settings.ItemAreaInnerMargins.Bottom = 1;
            selectionGroup.Settings.ItemAreaInnerMargins.Left = 1;
            selectionGroup.Settings.ItemAreaInnerMargins.Right = 1;
            selectionGroup.Settings.ItemAreaInnerMargins.Top = 1;
            selectionGroup.Settings.ItemAreaOuterMargins.Bottom = 1;
            selectionGroup.Settings.ItemAreaOuterMargins.Left = 1;
            selectionGroup.Settings.ItemAreaOuterMargins.Right = 1;
            selectionGroup.Settings.ItemAreaOuterMargins.Top = 1;
            selectionGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(selectionGroup, "selectionGroup");
            resultGroup.Container = this.resultContainer;
            resultGroup.Settings.ContainerHeight = 110;
            resultGroup.Settings.HeaderVisible = DefaultableBoolean.True;
            resultGroup.Settings.ItemAreaInnerMargins.Bottom = 1;
            resultGroup.Settings.ItemAreaInnerMargins.Left = 1;
            resultGroup.Settings.ItemAreaInnerMargins.Right = 1;
            resultGroup.Settings.ItemAreaInnerMargins.Top = 1;
            resultGroup.Settings.ItemAreaOuterMargins.Bottom = 1;
            resultGroup.Settings.ItemAreaOuterMargins.Left = 1;
            resultGroup.Settings.ItemAreaOuterMargins.Right = 1;
            resultGroup.Settings.ItemAreaOuterMargins.Top = 1;
            resultGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(resultGroup, "resultGroup");
            this.explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
            selectionGroup,
            resultGroup});
            this.explorerBar.GroupSpacing = 4;
            this.explorerBar.Margins.Bottom = 4;
            this.explorerBar.Margins.Left = 4;
            this.explorerBar.Margins.Right = 4;
            this.explorerBar.Margins.Top = 4;
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.SettingsKey = "CreateHighestLowestPointFromScanUI.explorerBar";
            this.explorerBar.ShowDefaultContextMenu = false;
            this.explorerBar.TabStop = false;
            this.explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
            // 
            // CreateHighestLowestPointFromScanUI
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.explorerBar);
            this.Name = "CreateHighestLowestPointFromScanUI";
            this.Load += new System.EventHandler(this.CreateHighestLowestPointFromScanUI_Load);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.explorerBar).EndInit();
            this.ResumeLayout(false);
        }
    }
}
