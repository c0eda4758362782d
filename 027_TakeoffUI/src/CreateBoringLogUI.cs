/*
 * Places boring-log points (BoreHole members) from a dialog where the user enters a name, layer,
 * coordinate, elevation and strata depth elevations. Strata elevations come from a separate
 * BoringLogSettings dialog opened by the strata button. OK validates the fields and then, inside
 * one major transaction, adds the BoreHole to the bore member container, registers it with each
 * strata depth surface and saves the chosen layer. The form is then reset for the next point,
 * because OK does not close the command; only Cancel calls CloseCommand. Coordinate edits read an
 * elevation from the reference surface of the first strata surface.
 */
using Layer = Brimeto.Vce.UI.Controls.Layer;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
    public class CreateBoringLogUI : CommandUI
    {
        /// <summary>
        /// Read again from the current office project on every access, so it follows whatever
        /// project is current at call time.
        /// </summary>
        private Project CoreProject
        {
            get
            {
                return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            }
        }
        /// <summary>
        /// Runs the menu command only when the clicked tool has the same key as menuButtonTool.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs e)
        {
            if ((e.Tool).Key == (menuButtonTool).Key)
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Takeoff.CreateBoringLogUIMenu");
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because the steps below use coordinateEdit and
        /// layer. Steps that need a project are skipped in design mode.
        /// </summary>
        public CreateBoringLogUI(ICommand cmd) : base(cmd)
        {
            InitializeComponent();
            if (!base.DesignMode)
            {
                memberContainer = (CoreProject.GetMemberContainer(MandatoryContainers.Bore));
                // The direct cast requires the bore container to be a WorldView. The coordinate
                // editor is then locked to that container's coordinate system.
                coordinateEdit.LockedCoordinateSystem = ((WorldView)memberContainer).CoordinateSystemDefinition;
            }
            Brimeto.Sdk.UI.IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
            // The key is the command key plus "_Menu". ToolClick matches against this key.
            menuButtonTool = new ButtonTool((base.Command).Key + "_Menu");
            ICommand menuCommand = (ICommand)commandProcessor.CommandList["Takeoff.CreateBoringLogUI"];

            base.Command.InternalTools = new ToolBase[]
            {
                menuButtonTool
            };
            ((ToolPropsBase)((ToolBase)menuButtonTool).SharedProps).AppearancesSmall.Appearance.Image = menuCommand.ImageSmall.ToBitmap(false);
            ((ToolPropsBase)((ToolBase)menuButtonTool).SharedProps).Caption = menuCommand.CleanCaption();

            if (!base.DesignMode)
            {
                Project project = (BrimetoOffice.TheOffice.CurrentProject.VceCoreProject as Project);
                commandSettings = ConstructionCommandsSettings.ProvideObject(project);
                // Restores the layer used last time from the "BoringLogPointLayer" setting, which
                // Apply writes after each creation.
                layer.SelectBySerialNumber(commandSettings.GetUInt32("BoringLogPointLayer"), project);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            statusLabel.Text = "";
            if (!base.DesignMode)
            {
                helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
            }
            // Sets the help topic for this form even in design mode. Only the help file path
            // depends on the running office.
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(this, "Setting_a_boring_location.htm");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                commandSettings = null;
                // components holds the status and layer visibility providers created in
                // InitializeComponent.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. Besides appearance, it wires Ok, Cancel, the strata button,
        /// coordinateEdit.ValueChanged and the explorer bar's GroupCollapsing to the handlers
        /// below.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateBoringLogUI));
            Appearance appearance3 = new Appearance();
            UltraExplorerBarGroup explorerBarGroup = new UltraExplorerBarGroup();
            explorerBarContainer = new UltraExplorerBarContainerControl();
            statusLabel = new Label();
            descriptionLabel = new Label();
            elevationEdit = new ElevationEdit();
            statusProvider = new StatusProvider(components);
            layer = new Layer();
            label5 = new Label();
            strataButton = new Button();
            coordinateEdit = new CoordinateEdit();
            pointIDLabel = new Label();
            nameTextBox = new TextBox();
            boringLogPointLayerLabel = new Label();
            explorerBar = new UltraExplorerBar();
            helpProvider = new IndependentZHelpProvider();
            layerVisibilityProvider = new LayerVisibilityProvider(components);
            ButtonPanel.SuspendLayout();
            ((Control)explorerBarContainer).SuspendLayout();
            ((ISupportInitialize)explorerBar).BeginInit();
            ((Control)explorerBar).SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += new EventHandler(Cancel_Click);
            resources.ApplyResources(Ok, "Ok");
            Ok.Click += new EventHandler(Ok_Click);
            ((Control)explorerBarContainer).Controls.Add(statusLabel);
            ((Control)explorerBarContainer).Controls.Add(descriptionLabel);
            ((Control)explorerBarContainer).Controls.Add(elevationEdit);
            ((Control)explorerBarContainer).Controls.Add(layer);
            ((Control)explorerBarContainer).Controls.Add(label5);
            ((Control)explorerBarContainer).Controls.Add(strataButton);
            ((Control)explorerBarContainer).Controls.Add(coordinateEdit);
            ((Control)explorerBarContainer).Controls.Add(pointIDLabel);
            ((Control)explorerBarContainer).Controls.Add(nameTextBox);
            ((Control)explorerBarContainer).Controls.Add(boringLogPointLayerLabel);
            resources.ApplyResources(explorerBarContainer, "kg");
            ((Control)explorerBarContainer).Name = "kg";
            resources.ApplyResources(statusLabel, "p");
            statusLabel.BackColor = Color.Transparent;
            statusLabel.ForeColor = SystemColors.ControlText;
            statusLabel.Name = "p";
            resources.ApplyResources(descriptionLabel, "n");
            descriptionLabel.BackColor = Color.Transparent;
            descriptionLabel.Name = "n";
            resources.ApplyResources(elevationEdit, "elevationEdit");
            elevationEdit.AutoTabInGrid = false;
            ((Control)elevationEdit).BackColor = Color.Transparent;
            ((AnchoredMouseInputBase)elevationEdit).CursorStyle = CursorStyle.MouseInputAngle;
            elevationEdit.FormatProperty.SingleRevolutionMode = 2;
            ((Control)elevationEdit).Name = "elevationEdit";
            ((MouseInputBase)elevationEdit).StatusProvider = statusProvider;
            elevationEdit.TabsNeeded = 0;
            resources.ApplyResources(layer, "layer1");
            ((Control)layer).BackColor = Color.Transparent;
            layerVisibilityProvider.SetLayerVisibilityProvider(layer, layerVisibilityProvider);
            ((Control)layer).Name = "layer1";
            layer.StatusProvider = statusProvider;
            resources.ApplyResources(label5, "label5");
            label5.BackColor = Color.Transparent;
            label5.Name = "label5";
            resources.ApplyResources(strataButton, "button1");
            strataButton.Name = "button1";
            strataButton.UseVisualStyleBackColor = true;
            strataButton.Click += new EventHandler(StrataButton_Click);
            resources.ApplyResources(coordinateEdit, "coordinateEdit1");
            coordinateEdit.AngleCursorStyle = AngleStyle.MouseInput;
            coordinateEdit.AutoTab = true;
            coordinateEdit.AutoTabInGrid = false;
            ((Control)coordinateEdit).BackColor = Color.Transparent;
            coordinateEdit.CoordinateType = new CoordinateType[1];
            coordinateEdit.DisplayPointID = false;
            coordinateEdit.FormatProperty.SingleRevolutionMode = 2;
            ((Control)coordinateEdit).Name = "coordinateEdit1";
            ((ContainerControlDefault)coordinateEdit).StatusProvider = statusProvider;
            coordinateEdit.TabsNeeded = 0;
            coordinateEdit.ValueChanged += new ValueChangedEventHandler(CoordinateEdit_ValueChanged);
            resources.ApplyResources(pointIDLabel, "pointIDLabel");
            pointIDLabel.BackColor = Color.Transparent;
            pointIDLabel.Name = "pointIDLabel";
            resources.ApplyResources(nameTextBox, "kb");
            nameTextBox.Name = "kb";
            resources.ApplyResources(boringLogPointLayerLabel, "boringLogPointLayerLabel");
            boringLogPointLayerLabel.BackColor = Color.Transparent;
            boringLogPointLayerLabel.Name = "boringLogPointLayerLabel";
            explorerBar.AcceptsFocus = DefaultableBoolean.False;
            explorerBar.AnimationEnabled = false;
            appearance3.Cursor = Cursors.Default;
            resources.ApplyResources(appearance3.FontData, "FontData36");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData";
            explorerBar.Appearance = appearance3;
            explorerBar.BorderStyle = UIElementBorderStyle.None;
            ((Control)explorerBar).Controls.Add(explorerBarContainer);
            resources.ApplyResources(explorerBar, "ultraExplorerBar1");
            explorerBarGroup.Container = explorerBarContainer;
            explorerBarGroup.Settings.ContainerHeight = 52;
            explorerBarGroup.Settings.Style = GroupStyle.Office2007Outlook;
            resources.ApplyResources(explorerBarGroup, "ultraExplorerBarGroup1");
            explorerBar.Groups.AddRange(new UltraExplorerBarGroup[]
            {
                explorerBarGroup
            });
            explorerBar.GroupSettings.HeaderVisible = DefaultableBoolean.False;
            explorerBar.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.False;
            explorerBar.Margins.Bottom = 5;
            explorerBar.Margins.Left = 5;
            explorerBar.Margins.Right = 5;
            explorerBar.Margins.Top = 5;
            ((Control)explorerBar).Name = "ultraExplorerBar1";
            explorerBar.ShowDefaultContextMenu = false;
            explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
            explorerBar.GroupCollapsing += new GroupCollapsingEventHandler(ExplorerBar_GroupCollapsing);
            resources.ApplyResources(helpProvider, "q");
            helpProvider.Tag = "";
            base.AcceptButton = Ok;
            resources.ApplyResources(this, "$this");
            base.CancelButton = Cancel;
            base.Controls.Add(explorerBar);
            base.Name = "CreateBoringLogUI";
            base.Controls.SetChildIndex(ButtonPanel, 0);
            base.Controls.SetChildIndex(explorerBar, 0);
            ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)explorerBar).EndInit();
            ((Control)explorerBar).ResumeLayout(false);
            ((Control)explorerBarContainer).ResumeLayout(false);
            ((Control)explorerBarContainer).PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, usually moving focus to the
        /// offending control. A non-empty StatusMessage means the editor itself has already flagged
        /// its input. The earlier errors are cleared first so they do not linger after the user
        /// corrects them.
        /// </summary>
        private bool ValidateInput()
        {
            statusProvider.SetError(this, string.Empty);
            statusProvider.SetError(strataButton, string.Empty);
            if (((ContainerControlDefault)coordinateEdit).StatusMessage != string.Empty)
            {
                ((Control)coordinateEdit).Focus();
                return false;
            }
            if (!IsLocationValid(coordinateEdit, null))
            {
                statusProvider.SetError(coordinateEdit, AssemblyContext.GetResourceString(AssemblyContext.m + 60293, true));
                ((Control)coordinateEdit).Focus();
                return false;
            }
            if (((MouseInputBase)elevationEdit).StatusMessage != string.Empty)
            {
                ((Control)elevationEdit).Focus();
                return false;
            }
            // A NaN elevation means no elevation has been entered or picked.
            if (double.IsNaN(elevationEdit.Elevation))
            {
                statusProvider.SetError(elevationEdit, AssemblyContext.GetResourceString(AssemblyContext.m + 58646, true));
                ((Control)elevationEdit).Focus();
                return false;
            }
            TakeoffSettings.StrataSurfaceInfo[] StrataSurfaces = TakeoffSettings.ProvideObject(CoreProject).StrataSurfaces;
            // The strata error is attached to strataButton without moving focus to it.
            if (StrataSurfaces == null || StrataSurfaces.Length == 0)
            {
                statusProvider.SetError(strataButton, AssemblyContext.GetResourceString(AssemblyContext.m + 57625, true));
                return false;
            }
            // depthSurfaceElevations stays null until the strata dialog is accepted, and
            // CreateBoringLog resets it to null. Each new point therefore needs the strata dialog
            // again.
            if (depthSurfaceElevations == null)
            {
                statusProvider.SetError(strataButton, AssemblyContext.GetResourceString(AssemblyContext.m + 59091, true));
                strataButton.Focus();
                return false;
            }
            return true;
        }

        private void CreateBoringLog()
        {
            BoreHole boringLog = (BoreHole)memberContainer.Add(typeof(BoreHole).GUID);
            boringLog.Name = nameTextBox.Text;
            boringLog.Layer = layer.SelectedSerialNumber();
            // The entered coordinate supplies X and Y. Its Z is replaced by the elevation field.
            Brimeto.Vce.Geometry.Point3D point3D = coordinateEdit.Coordinate;
            point3D.Z = elevationEdit.Elevation;
            boringLog.Point0 = point3D;
            boringLog.Elevations = depthSurfaceElevations;
            TakeoffSettings.StrataSurfaceInfo[] StrataSurfaces = TakeoffSettings.ProvideObject(CoreProject).StrataSurfaces;
            // The selection holds only the new BoreHole. Every strata entry that resolves to a
            // DepthSurface in the bore container gets it as an influence, and entries that do not
            // resolve are skipped.
            TransientSelection transientSelection = TransientSelection.NewSelection(CoreProject);
            transientSelection.Add(boringLog.SerialNumber);
            for (int num = 0; num < StrataSurfaces.Length; num++)
            {
                DepthSurface depthSurface = memberContainer.Lookup(StrataSurfaces[num].Surface) as DepthSurface;
                if (depthSurface != null)
                {
                    depthSurface.AddInfluences(transientSelection);
                }
            }
            string text = string.Format(AssemblyContext.GetResourceString(AssemblyContext.m + 60394, true), boringLog.Name);
            statusLabel.Text = text;
            statusLabel.Refresh();
            // Clears the location and strata data so that the next OK cannot reuse them. The name
            // is advanced with Helpers.Increment, and focus returns to the name box for the next
            // entry.
            coordinateEdit.Clear();
            elevationEdit.Clear();
            depthSurfaceElevations = null;
            nameTextBox.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(nameTextBox.Text, null);
            nameTextBox.Focus();
        }

        /// <summary>
        /// Wraps the creation and the layer save in one major undo step named after the command
        /// caption. The commit happens only if both succeed. It always returns true, and an
        /// exception propagates after the wait cursor is disposed in finally.
        /// </summary>
        private bool Apply()
        {
            PostWaitCursor postWaitCursor = new PostWaitCursor();
            try
            {
                ITransactionControl transactionManager = CoreProject.TransactionManager;
                transactionManager.AddBeginMark(CommandGranularity.Major, base.Command.Caption);
                using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
                {
                    CreateBoringLog();
                    commandSettings.SetUInt32("BoringLogPointLayer", layer.SelectedSerialNumber());
                    transactMethodCall.Commit();
                }
                transactionManager.AddEndMark(CommandGranularity.Major);
            }
            finally
            {
                if (postWaitCursor != null)
                {
                    postWaitCursor.Dispose();
                }
            }
            return true;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Apply runs only after every check in ValidateInput passes.
            if (!ValidateInput())
            {
                return;
            }
            Apply();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        /// <summary>
        /// The only group hides its expansion indicator, so this cancels any attempt to collapse
        /// it.
        /// </summary>
        private void ExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
            {
                ((CancelEventArgs)e).Cancel = true;
            }
        }

        /// <summary>
        /// Opens the strata dialog with the current name, elevation and any earlier strata
        /// elevations, which are null the first time.
        /// </summary>
        private void StrataButton_Click(object sender, EventArgs e)
        {
            statusProvider.SetError(strataButton, string.Empty);
            TakeoffSettings.StrataSurfaceInfo[] StrataSurfaces = TakeoffSettings.ProvideObject(CoreProject).StrataSurfaces;
            if (StrataSurfaces == null || StrataSurfaces.Length == 0)
            {
                statusProvider.SetError(strataButton, AssemblyContext.GetResourceString(AssemblyContext.m + 58764, true));
                return;
            }
            BoringLog boringLog = new BoringLog(nameTextBox.Text, elevationEdit.Elevation, depthSurfaceElevations);
            BoringLogSettings boringLogSettings = new BoringLogSettings(base.Command, boringLog);
            if (boringLogSettings.ShowDialog((IWin32Window)BrimetoOffice.TheOffice.MainWindow) != DialogResult.OK)
            {
                return;
            }
            // The elevations are taken only when the dialog returns OK. A dialog that changes the
            // elevation to a non-NaN value also updates the elevation field.
            depthSurfaceElevations = boringLogSettings.DSE;
            if (!double.IsNaN(boringLog.Elevation) && boringLog.Elevation != elevationEdit.Elevation)
            {
                elevationEdit.SetElevation(boringLog.Elevation, CoreProject);
            }
        }

        /// <summary>
        /// Returns false only when the coordinate has zero dimensions and either the point serial
        /// number is 0, or there is no point ID and no result coordinate system. A coordinate with
        /// any dimensions always passes. With zero dimensions, it passes only for a nonzero serial
        /// number together with an ID or a result coordinate system.
        /// </summary>
        private bool IsLocationValid(CoordinateEdit edit, ValueChangedEventArgs args)
        {
            Brimeto.Vce.Geometry.Point3D coordinate;
            if (edit.PointID.Length == 0 && edit.ResultCoordinateSystem == null)
            {
                coordinate = edit.Coordinate;
                if (coordinate.Dimensions == 0)
                {
                    return false;
                }
            }
            if (edit.PointSerialNumber == 0U)
            {
                coordinate = edit.Coordinate;
                if (coordinate.Dimensions == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void CoordinateEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Mouse-driven changes are ignored. A null argument, as from a direct call, is still
            // processed.
            if (e != null && e.Cause == ValueChangedCause.Mouse)
            {
                return;
            }
            if (!IsLocationValid(coordinateEdit, e))
            {
                statusProvider.SetError(coordinateEdit, AssemblyContext.GetResourceString(AssemblyContext.m + 63716, true));
                return;
            }
            TakeoffSettings.StrataSurfaceInfo[] StrataSurfaces;
            if ((StrataSurfaces = TakeoffSettings.ProvideObject(CoreProject).StrataSurfaces) == null || StrataSurfaces.Length == 0)
            {
                return;
            }
            // Only the first strata surface is used, through the surface it references. If
            // PickSurface finds no hit, the elevation is left unchanged.
            DepthSurface depthSurface = memberContainer.Lookup(StrataSurfaces[0].Surface) as DepthSurface;
            if (depthSurface == null)
            {
                return;
            }
            IModel3D model3D = memberContainer.Lookup(depthSurface.ReferenceSurfaceSerialNumber) as IModel3D;
            if (model3D != null)
            {
                Brimeto.Vce.Geometry.Point3D coordinate = coordinateEdit.Coordinate;
                Brimeto.Vce.Geometry.Point3D coordinate2;
                if (((IModel3DBasic)model3D).PickSurface(coordinate, out coordinate2))
                {
                    elevationEdit.SetElevation(coordinate2.Z, CoreProject);
                }
            }
        }

        private const string LayerKey = "CreateBoringLogUI_Layer";

        /// <summary>
        /// Stores the last-used layer under "BoringLogPointLayer".
        /// </summary>
        private ConstructionCommandsSettings commandSettings;

        private StatusProvider statusProvider;

        private System.ComponentModel.IContainer components;

        private UltraExplorerBar explorerBar;

        private UltraExplorerBarContainerControl explorerBarContainer;

        private Layer layer;

        private Label boringLogPointLayerLabel;

        private TextBox nameTextBox;

        private Label pointIDLabel;

        private CoordinateEdit coordinateEdit;

        private Button strataButton;

        private Label label5;

        private Label descriptionLabel;

        private ElevationEdit elevationEdit;

        private Label statusLabel;

        private IndependentZHelpProvider helpProvider;

        /// <summary>
        /// The bore member container, assigned only outside design mode. New BoreHoles are added
        /// here, and depth and reference surfaces are looked up here.
        /// </summary>
        private IMemberManagement memberContainer;

        /// <summary>
        /// Strata elevations from the last accepted strata dialog, or null when none apply to the
        /// next point.
        /// </summary>
        private BoreHole.DepthSurfaceElevations[] depthSurfaceElevations;

		private LayerVisibilityProvider layerVisibilityProvider;

		/// <summary>
		/// Created in the constructor and published through Command.InternalTools, using the image
		/// and caption of the "Takeoff.CreateBoringLogUI" command.
		/// </summary>
		private ButtonTool menuButtonTool;
	}
}
