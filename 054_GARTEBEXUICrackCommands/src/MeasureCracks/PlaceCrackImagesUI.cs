/*
 * Lets the user move and scale imported crack images, together with the crack elements and damage
 * areas tied to them, in one of three ways, chosen by the active tab when OK is pressed: by two
 * picked points and a known distance between them, by an entered factor, or by an affine fit to a
 * table of image-to-world point pairs. Load records the starting corners of the command's images,
 * and every model edit compares the images against that record. The result switches the inputs on
 * or off and resets the point table. Recalculate keeps a rectangle enclosing all the images, which
 * both the uniform scaling (as its fixed point) and the view highlight depend on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using GARTEBEX.UI.Commands;

using Brimeto.Vce.Core;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    /// <summary>
    /// UI class for the <see cref="GARTEBEX.UI.CrackCommands.MeasureCracks.PlaceCrackImagesCmd"/>.
    /// </summary>
    public class PlaceCrackImagesUI : HighlightingCommandUI
    {
        /// <summary>
        /// Upper bound on table rows; CreateTable disables the Add button when the row count
        /// reaches it.
        /// </summary>
        private const int _MaximumCrackPointPairs = 16;

        /// <summary>
        /// Lower bound on table rows: ComputeAffinity writes three equations per pair of rows for
        /// six unknowns, so two rows would give only three equations, while three rows give nine.
        /// </summary>
        private const int _MinimumCrackPointPairs = 3;
        /// <summary>
        /// Shows the residual computed by ComputeMeanSquaredError; it is hidden again whenever the
        /// point table is reset.
        /// </summary>
        private Label _MeanSquaredErrorLabel;
        /// <summary>
        /// Row letters for the table and the view markers; CreateTable wraps its index with a
        /// modulo, and the highlight code indexes directly, which stays in range because at most 16
        /// rows exist.
        /// </summary>
        private const string _RowLabels = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";


        /// <summary>
        /// Builds the designer layout: three tab pages keyed BackgroundTab (two picked points and a
        /// distance), ForegroundTab (a single factor) and TransactionTab (the point table with
        /// Add/Remove and the error label). It wires the OK and Cancel clicks, both point editors'
        /// ValueChanged and the Load event; the Add and Remove clicks are wired later in the Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PlaceCrackImagesUI));
            global::Infragistics.Win.Appearance appearance3 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance4 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            global::Infragistics.Win.Appearance appearance6 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            global::Infragistics.Win.Appearance appearance7 = new global::Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.coordinateEditTyping = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.coordinateEdit1 = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.Distance = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.distanceEditReeesimateUsingLength = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.TablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraExplorerBar1 = new global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.zHelpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            this._MeanSquaredErrorLabel = new System.Windows.Forms.Label();
            this.ButtonPanel.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new global::System.EventHandler(this.CancelButton_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new global::System.EventHandler(this.OKButton_Click);
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.panel3);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.coordinateEditTyping);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.coordinateEdit1);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.Distance);
            this.panel3.Controls.Add(this.label6);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // coordinateEditTyping
            // 
            resources.ApplyResources(this.coordinateEditTyping, "coordinateEditTyping");
            this.coordinateEditTyping.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Controller;
            this.coordinateEditTyping.AutoTabExtSkip = true;
            this.coordinateEditTyping.AutoTabExtVisible = true;
            this.coordinateEditTyping.AutoTabInGrid = false;
            this.coordinateEditTyping.BackColor = System.Drawing.Color.Transparent;
            this.coordinateEditTyping.ClientAreaText = "";
            this.coordinateEditTyping.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.coordinateEditTyping.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.coordinateEditTyping.DisplayPointID = false;
            this.coordinateEditTyping.FormatProperty.SingleRevolutionMode = 2;
            this.coordinateEditTyping.KeyboardOnlyInput = false;
            this.coordinateEditTyping.Name = "coordinateEditTyping";
            this.coordinateEditTyping.RubberBoxCursorAngle = 0D;
            this.coordinateEditTyping.ShowElevationIf3D = true;
            this.zHelpProvider.SetShowHelp(this.coordinateEditTyping, ((bool)(resources.GetObject("coordinateEditTyping.ZHelpShowHelp"))));
            this.coordinateEditTyping.StatusProvider = null;
            this.coordinateEditTyping.TabsNeeded = 1;
            this.coordinateEditTyping.UseVisualSnaps = true;
            this.coordinateEditTyping.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CoordinateEditTyping_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.zHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ZHelpShowHelp"))));
            // 
            // coordinateEdit1
            // 
            resources.ApplyResources(this.coordinateEdit1, "coordinateEdit1");
            this.coordinateEdit1.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Controller;
            this.coordinateEdit1.AutoTabExtSkip = true;
            this.coordinateEdit1.AutoTabExtVisible = true;
            this.coordinateEdit1.AutoTabInGrid = false;
            this.coordinateEdit1.BackColor = System.Drawing.Color.Transparent;
            this.coordinateEdit1.ClientAreaText = "";
            this.coordinateEdit1.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.coordinateEdit1.DisplayPointID = false;
            this.coordinateEdit1.FormatProperty.SingleRevolutionMode = 2;
            this.coordinateEdit1.KeyboardOnlyInput = false;
            this.coordinateEdit1.Name = "coordinateEdit1";
            this.coordinateEdit1.RubberBoxCursorAngle = 0D;
            this.coordinateEdit1.ShowElevationIf3D = true;
            this.coordinateEdit1.StatusProvider = null;
            this.coordinateEdit1.TabsNeeded = 1;
            this.coordinateEdit1.UseVisualSnaps = true;
            this.coordinateEdit1.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CoordinateEdit1_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // Distance
            // 
            resources.ApplyResources(this.Distance, "Distance");
            this.Distance.AutoTabExtSkip = true;
            this.Distance.AutoTabExtVisible = true;
            this.Distance.BackColor = System.Drawing.Color.Transparent;
            this.Distance.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Circle;
            this.Distance.Name = "Distance";
            this.Distance.ShowCircleCursor = false;
            this.Distance.StatusProvider = null;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel4);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.distanceEditReeesimateUsingLength);
            this.panel4.Controls.Add(this.label7);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // distanceEditReeesimateUsingLength
            // 
            resources.ApplyResources(this.distanceEditReeesimateUsingLength, "distanceEditReeesimateUsingLength");
            this.distanceEditReeesimateUsingLength.AutoTabExtSkip = true;
            this.distanceEditReeesimateUsingLength.AutoTabExtVisible = true;
            this.distanceEditReeesimateUsingLength.BackColor = System.Drawing.Color.Transparent;
            this.distanceEditReeesimateUsingLength.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Circle;
            this.distanceEditReeesimateUsingLength.Name = "distanceEditReeesimateUsingLength";
            this.distanceEditReeesimateUsingLength.ShowCircleCursor = false;
            this.zHelpProvider.SetShowHelp(this.distanceEditReeesimateUsingLength, ((bool)(resources.GetObject("distanceEditReeesimateUsingLength.ZHelpShowHelp"))));
            this.distanceEditReeesimateUsingLength.StatusProvider = null;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.zHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ZHelpShowHelp"))));
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.panel2);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._MeanSquaredErrorLabel);
            this.panel2.Controls.Add(this.RemoveButton);
            this.panel2.Controls.Add(this.AddButton);
            this.panel2.Controls.Add(this.TablePanel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // RemoveButton
            // 
            resources.ApplyResources(this.RemoveButton, "RemoveButton");
            this.RemoveButton.Name = "RemoveButton";
            // 
            // AddButton
            // 
            resources.ApplyResources(this.AddButton, "AddButton");
            this.AddButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.AddButton.Name = "AddButton";
            this.AddButton.UseVisualStyleBackColor = false;
            // 
            // TablePanel
            // 
            resources.ApplyResources(this.TablePanel, "TablePanel");
            this.TablePanel.BackColor = System.Drawing.Color.Transparent;
            this.TablePanel.Name = "TablePanel";
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.AcceptsFocus = global::Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.AnimationEnabled = false;
            appearance3.BackColor = global::System.Drawing.Color.Transparent;
            appearance3.Cursor = global::System.Windows.Forms.Cursors.Default;
            appearance3.ThemedElementAlpha = global::Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraExplorerBar1.Appearance = appearance3;
            this.ultraExplorerBar1.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar1.Controls.Add(this.panel1);
            resources.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar1.GroupSpacing = 4;
            this.ultraExplorerBar1.Margins.Bottom = 4;
            this.ultraExplorerBar1.Margins.Left = 4;
            this.ultraExplorerBar1.Margins.Right = 4;
            this.ultraExplorerBar1.Margins.Top = 4;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.SettingsKey = "BrimetoOffice.ImageOperation.CrackPlaceImages.Settings";
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.TabStop = false;
            this.ultraExplorerBar1.UseLargeGroupHeaderImages = global::Infragistics.Win.DefaultableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraTabControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ultraTabControl1
            // 
            appearance4.ThemedElementAlpha = global::Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraTabControl1.ClientAreaAppearance = appearance4;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            appearance1.BackColor = global::System.Drawing.SystemColors.ControlLight;
            appearance1.ThemedElementAlpha = global::Infragistics.Win.Alpha.UseAlphaLevel;
            ultraTab2.ClientAreaAppearance = appearance1;
            ultraTab2.Key = "BackgroundTab";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            appearance6.BackColor = global::System.Drawing.SystemColors.ControlLight;
            appearance6.ThemedElementAlpha = global::Infragistics.Win.Alpha.UseAlphaLevel;
            ultraTab1.ClientAreaAppearance = appearance6;
            ultraTab1.Key = "ForegroundTab";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            appearance7.BackColor = global::System.Drawing.SystemColors.ControlLight;
            appearance7.ThemedElementAlpha = global::Infragistics.Win.Alpha.UseAlphaLevel;
            ultraTab3.ClientAreaAppearance = appearance7;
            ultraTab3.Key = "TransactionTab";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab1,
            ultraTab3});
            this.ultraTabControl1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // statusProvider
            // 
            this.statusProvider.ContainerControl = this;
            // 
            // _MeanSquaredErrorLabel
            // 
            resources.ApplyResources(this._MeanSquaredErrorLabel, "_MeanSquaredErrorLabel");
            this._MeanSquaredErrorLabel.Name = "_MeanSquaredErrorLabel";
            this.zHelpProvider.SetShowHelp(this._MeanSquaredErrorLabel, ((bool)(resources.GetObject("_MeanSquaredErrorLabel.ZHelpShowHelp"))));
            // 
            // PlaceCrackImagesUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.ultraExplorerBar1);
            this.Name = "PlaceCrackImagesUI";
            this.Load += new global::System.EventHandler(this.PlaceCrackImagesUI_Load);
            this.Controls.SetChildIndex(this.ultraExplorerBar1, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Data members.
        //! List with UI CrackPoints.
        private List<CrackPlacement> _CrackPoints;

        //! Denotes that a computation started with OK is running.
        private bool _IsProcessing;

        //! Added to getter of ultraExplorerBar.
        private IContainer components = null;

        //! Contents every individual Tab Page.
        private Panel panel1;
        /// <summary>
        /// Holds the point table page: the table, Add/Remove buttons and the error label;
        /// UpdateActivationStatus enables it together with panel3 and panel4.
        /// </summary>
        private Panel panel2;
        /// <summary>
        /// Holds the two picked points and the reference distance used by ScaleByReferencePoints.
        /// </summary>
        private Panel panel3;
        /// <summary>
        /// Holds the factor editor read by ScaleByReferenceLength.
        /// </summary>
        private Panel panel4;

        private UltraExplorerBar ultraExplorerBar1;

        //! UI-Elements in Panels.
        private Label label1;
        private Label label3;
        private Label label6;
        private Label label7;
        /// <summary>
        /// Second picked point for ScaleByReferencePoints; once it gets a value it anchors
        /// coordinateEditTyping to its position.
        /// </summary>
        private CoordinateEdit coordinateEdit1;
        /// <summary>
        /// First picked point for ScaleByReferencePoints; a value here clears both editors' anchors
        /// and moves focus to OK.
        /// </summary>
        private CoordinateEdit coordinateEditTyping;
        /// <summary>
        /// Known distance between the two picked points; NaN means nothing usable was entered.
        /// </summary>
        private DistanceEdit Distance;
        /// <summary>
        /// Its Distance value is used directly as the scaling factor, not as a length.
        /// </summary>
        private DistanceEdit distanceEditReeesimateUsingLength;
        private Button AddButton;
        private Button RemoveButton;
        /// <summary>
        /// Rebuilt from _CrackPoints by CreateTable: row 0 holds headers, row i+1 holds entry i
        /// with letter, image editor and world editor in columns 0 to 2.
        /// </summary>
        private TableLayoutPanel TablePanel;

        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// The OK handler checks which of these three pages is active to pick the transformation.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;

        //! StatusProvider.
        private StatusProvider statusProvider;

        /// <summary>
        /// Receives the help file and topic in OnLoad, outside design mode.
        /// </summary>
        private IndependentZHelpProvider zHelpProvider;

        //! Transaction information.
        private ITransactionControl TransactionControl;

        //! Left mouse button selection logic.
        private Brimeto.Sdk.UI.SelectWithMousePolicy _MouseSelectionPolicy;

        //! Used to get button input format.
        private ConstructionCommandsSettings _ConstructionCommandsSettings;
        /// <summary>
        /// Set in the Load handler before the point table is first built, because CreateTable reads
        /// its coordinate system.
        /// </summary>
        private Project _Project;
        /// <summary>
        /// Source of the images; every transform loop filters it by _CracksOfConcern.
        /// </summary>
        private RawDataContainer _RawDataContainer;

        //! Informs that index by which the row is removed.
        private int _SelectedRow;

        //! Serial numbers of the images, cracks and damage areas this command works on.
        private List<uint> _CracksOfConcern;

        //! True while the images still have the corners they had when the command started.
        private bool _ImagesUnchanged;

        //! Outline enclosing all images (closed polyline).
        private List<Point3D> _TableBoundary = new List<Point3D>();

        //! Image corners as they were when the command started.
        private List<ImageCorners> _OriginalImages;
        #endregion Data members.

        /// <summary>
        /// Displays the UI for the command <see cref="PlaceCrackImagesCmd"/>.
        /// </summary>
        /// <param name="command">The Command.</param>
        public PlaceCrackImagesUI(Brimeto.Vce.UI.Interfaces.ICommand command)
            : base(command)
        {
            // Must run first: the designer creates the controls that the rest of the class
            // touches.
            this.InitializeComponent();

            SelectionContextMenuHandler contextMenu = new SelectionContextMenuHandler();
            contextMenu.ExcludedCommands = "PreCmdPanSmall;PreCmdPanNormal;PreCmdRotate;PreCmdZoomIn;PreCmdZoomOut;PreCmdLabelAllPoints";
            contextMenu.IncludeAdvanceSelect = false;

            // If we are coming to place crack from import then we need
            // to select images and bomps that were just imported
            Brimeto.Vce.Data.Interfaces.IPostImportRunCommand postImportRunCommand = (command as PlaceCrackImagesCmd)?.ImportInfo?.Importer as Brimeto.Vce.Data.Interfaces.IPostImportRunCommand;
            // Copies the importer's selection into a new list, so clearing the importer's list on
            // the next line leaves this command's list intact; with no importer the list is empty,
            // and UpdateModifiedStatus then treats the images as changed, which keeps OK disabled.
            _CracksOfConcern = (postImportRunCommand?.ObjectsToSelect != null) ? new List<uint>(postImportRunCommand.ObjectsToSelect) : new List<uint>();
            if (postImportRunCommand != null) postImportRunCommand.ClearObjectsToSelectList();
        }

        /// <summary>
        /// Closes the command-level bracket opened by BeginTransaction; each call fetches the
        /// current project's transaction manager again.
        /// </summary>
        private void EndTransacion()
        {
            TransactionControl = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            TransactionControl.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Command);
        }

        /// <summary>
        /// Opens a command-level bracket, captioned with the command's caption, around the edits
        /// that follow; each transform method pairs it with EndTransacion.
        /// </summary>
        private void BeginTransaction()
        {
            TransactionControl = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            TransactionControl.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Command, this.Command.Caption);
        }

        /// <summary>
        /// Discards and rebuilds the whole table from _CrackPoints, so any change in row count goes
        /// through here; new editors are filled from defined points only, and Add and Remove are
        /// enabled according to the row bounds.
        /// </summary>
        private void CreateTable()
        {
            // Used to present stored points in the project's coordinate system when filling the
            // editors.
            Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition cs = ((WorldView)_Project.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;
            TablePanel.SuspendLayout();
            TablePanel.Controls.Clear();

            Label CrackPointLabel = new Label();
            CrackPointLabel.Name = "CrackPoint_Point";
            CrackPointLabel.Text = StrongTypedStringTable.PlaceCrackImages_Point;
            CrackPointLabel.TextAlign = ContentAlignment.MiddleCenter;

            TablePanel.Controls.Add(CrackPointLabel, 0, 0);

            CrackPointLabel = new Label();
            CrackPointLabel.Name = "CrackPoint_Pixel";
            CrackPointLabel.Text = StrongTypedStringTable.PlaceCrackImages_Pixel;
            CrackPointLabel.TextAlign = ContentAlignment.MiddleCenter;

            TablePanel.Controls.Add(CrackPointLabel, 1, 0);

            CrackPointLabel = new Label();
            CrackPointLabel.Name = "CrackPoint_Location";
            CrackPointLabel.Text = StrongTypedStringTable.PlaceCrackImages_Location;
            CrackPointLabel.TextAlign = ContentAlignment.MiddleCenter;

            TablePanel.Controls.Add(CrackPointLabel, 2, 0);
            // One header row plus one row per entry plus one more row.
            TablePanel.RowCount = _CrackPoints.Count + 2;

            for (int RowIndex = 0; RowIndex < _CrackPoints.Count; RowIndex = RowIndex + 1)
            {
                CrackPointLabel = new Label();
                CrackPointLabel.BackColor = Color.Transparent;
                CrackPointLabel.Name = String.Format("CrackPoint_{0}", RowIndex);

                // Wraps after the 26th row, so row 26 would show A again.
                int index = RowIndex % _RowLabels.Length;
                CrackPointLabel.Text = String.Format(StrongTypedStringTable.PlaceCrackImages_RowLabel,
                    _RowLabels[index]);
                CrackPointLabel.TextAlign = ContentAlignment.MiddleCenter;
                CrackPointLabel.Dock = DockStyle.Fill;

                TablePanel.Controls.Add(CrackPointLabel, 0, RowIndex + 1);

                CoordinateEdit CoordinateEditor = this.CreateCellEditor(RowIndex);
                Point3D PointOnImage = _CrackPoints[RowIndex].PointOnImage;

                // Undefined points leave the editor empty rather than showing an undefined
                // coordinate.
                if (false == PointOnImage.IsUndefined)
                {
                    CoordinateEditor.SetCoordinate(_CrackPoints[RowIndex].PointOnImage, _Project, cs);
                }

                // Focus updates _SelectedRow, which the ValueChanged handlers use to choose the
                // entry to write, so focus has to reach an editor before its value counts.
                CoordinateEditor.GotFocus += new System.EventHandler(CellEdit_GotFocus);

                TablePanel.Controls.Add(CoordinateEditor, 1, RowIndex + 1);
                CoordinateEditor.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(CrackPointImage_ValueChanged);

                CoordinateEditor = this.CreateCellEditor(RowIndex);

                Point3D PointInWorld = _CrackPoints[RowIndex].PointInWorld;

                if (false == (PointInWorld.IsUndefined))
                {
                    CoordinateEditor.SetCoordinate(_CrackPoints[RowIndex].PointInWorld, _Project, cs);
                }

                CoordinateEditor.GotFocus += new System.EventHandler(CellEdit_GotFocus);
                // Attached after SetCoordinate; the handler also ignores programmatic changes, so
                // filling the editor never writes back into _CrackPoints.
                CoordinateEditor.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(CrackPointWorld_ValueChanged);

                TablePanel.Controls.Add(CoordinateEditor, 2, RowIndex + 1);
            }
            TablePanel.ResumeLayout(false);
            TablePanel.PerformLayout();
            // panel2 is resumed here although this method never suspended it.
            panel2.ResumeLayout(false);
            panel2.PerformLayout();

            // With 15 rows Add stays enabled; at 16 it is disabled.
            if (_CrackPoints.Count < _MaximumCrackPointPairs)
            {
                AddButton.Enabled = true;
            }
            else
            {
                AddButton.Enabled = false;
            }

            // Remove is enabled only above three rows, so three rows can never be reduced.
            if (_CrackPoints.Count > _MinimumCrackPointPairs)
            {
                RemoveButton.Enabled = true;
            }
            else
            {
                RemoveButton.Enabled = false;
            }

            // Rows were recreated, so the selection colour has to be applied again.
            HighlightRow();
        }

        //! Creates a coordinate editor for one cell of the point table.
        private CoordinateEdit CreateCellEditor(int rowIndex)
        {
            CoordinateEdit editor = new CoordinateEdit();
            editor.Name = String.Format("CrackPointEdit_{0}", rowIndex);
            editor.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Controller;
            // Editors are created fresh on every rebuild and carry their row number in the name.
            editor.AutoTab = true;
            editor.AutoTabExtSkip = false;
            editor.AutoTabExtVisible = false;
            editor.AutoTabInGrid = false;
            editor.BackColor = Color.Transparent;
            editor.ClientAreaText = "";
            editor.CoordinateType = new CoordinateType[1];
            editor.DisplayPointID = false;
            editor.FormatProperty.SingleRevolutionMode = 2;
            editor.KeyboardOnlyInput = false;
            editor.RubberBoxCursorAngle = 0.0;
            editor.ShowElevationIf3D = true;
            editor.StatusProvider = null;
            editor.TabsNeeded = 1;
            editor.UseVisualSnaps = true;
            // Each editor docks to the top of its cell.
            editor.Dock = DockStyle.Top;
            return editor;
        }

        /// <summary>
        /// Colours the letter label in column 0 of the selected row and resets every other row;
        /// rows without a label at that position are skipped.
        /// </summary>
        private void HighlightRow()
        {
            for (int RowIndex = 0; RowIndex < _CrackPoints.Count; RowIndex = RowIndex + 1)
            {
                Label control = TablePanel.GetControlFromPosition(0, 1 + RowIndex) as Label;

                if (control != null)
                {
                    if (_SelectedRow == RowIndex)
                    {
                        control.ForeColor = SystemColors.HighlightText;
                        control.BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        control.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                        control.BackColor = Color.Transparent;
                    }
                }
            }
        }
        /// <summary>
        /// Appends an empty entry only below the maximum; the table is rebuilt in any case.
        /// </summary>
        private void AddButton_Click(object sender, System.EventArgs e)
        {
            if (_CrackPoints.Count < _MaximumCrackPointPairs)
            {
                _CrackPoints.Add(new CrackPlacement());
            }
            CreateTable();
        }
        /// <summary>
        /// Removes the entry of the last focused row, then selects row 0; below or at the minimum
        /// nothing is removed, but the table is still rebuilt.
        /// </summary>
        private void RemoveButton_Click(object sender, System.EventArgs e)
        {
            if (_CrackPoints.Count > _MinimumCrackPointPairs)
            {
                // _SelectedRow comes from the last focused editor, so this removes that row.
                _CrackPoints.RemoveAt(_SelectedRow);
                _SelectedRow = 0;
            }
            CreateTable();
        }
        /// <summary>
        /// Uniform scaling about the first point of _TableBoundary, applied inside one transaction
        /// to the corners of the command's images, the points of its crack elements and the
        /// vertices of its damage areas.
        /// </summary>
        private void ImportImageAffinity(double scalingFactor)
        {
            this.BeginTransaction();
            foreach (object Entity in _RawDataContainer)
            {
                OrthoReferencedImage image = Entity as OrthoReferencedImage;

                if (image == null) continue;

                // only the images that belong to this command
                if (false == _CracksOfConcern.Contains(image.SerialNumber)) continue;

                // Each of the four corners is scaled separately about the same fixed point, so the
                // image keeps its shape.
                image.UpperLeftGrid = Affinity(scalingFactor, image.UpperLeftGrid);
                image.UpperRightGrid = Affinity(scalingFactor, image.UpperRightGrid);
                image.LowerLeftGrid = Affinity(scalingFactor, image.LowerLeftGrid);
                image.LowerRightGrid = Affinity(scalingFactor, image.LowerRightGrid);
            }

            foreach (object dwgEntity in ((WorldView)_Project.GetMemberContainer(MandatoryContainers.WorldView)))
            {
                CrackElm crackElm = dwgEntity as CrackElm;
                if (crackElm != null)
                {
                    // only the cracks that belong to this command
                    if (false == _CracksOfConcern.Contains(crackElm.SerialNumber)) { continue; }
                    // A new list is built and assigned to the property, keeping width and input
                    // width and mapping only the point.
                    List<CrackElm.CrackPoint> crackPoints = new List<CrackElm.CrackPoint>();
                    for(int index = 0; index < crackElm.CrackPoints.Count; index+=1)
                    {
                        crackPoints.Add(new CrackElm.CrackPoint()
                        {
                            Width = crackElm.CrackPoints[index].Width,
                            InputWidth = crackElm.CrackPoints[index].InputWidth,
                            Point = Affinity(scalingFactor, crackElm.CrackPoints[index].Point)
                        });
                    }
                    crackElm.CrackPoints = crackPoints;

                    // An entity handled as a crack is not also tested as a damage area.
                    continue;
                }

                DamageArea bompArea = dwgEntity as DamageArea;
                if (bompArea != null)
                {
                    // only the bomps that belong to this command
                    if (false == _CracksOfConcern.Contains(bompArea.SerialNumber)) { continue; }

                    // Each vertex is replaced by a new XYZ location built from the mapped X and Y
                    // only.
                    IList<IElement> elements = bompArea.GetElements();
                    for (int index = 0; index < bompArea.ElementCount; index+=1)
                    {
                        Point3D transformedPoint = Affinity(scalingFactor, ((ILocation)elements[index]).GetPosition());

                        IXYZLocation rowLocation;

                        rowLocation = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation)) as IXYZLocation;
                        rowLocation.Position = new Point3D(transformedPoint.X, transformedPoint.Y);
                        bompArea.ReplaceElementAt(rowLocation as IElement, index);
                    }
                }
            }
            this.EndTransacion();
        }

        //! Scales by the ratio of the entered distance to the distance between the two picked points.
        private bool ScaleByReferencePoints()
        {
            // A NaN distance or an undefined point returns false, and the OK handler then shows
            // the failure message.
            double referenceDistance = Distance.Distance;
            Point3D firstPoint = coordinateEditTyping.Coordinate;
            Point3D secondPoint = coordinateEdit1.Coordinate;

            if (double.IsNaN(referenceDistance) || firstPoint.IsUndefined || secondPoint.IsUndefined)
            {
                return false;
            }

            Vector3D measured = secondPoint - firstPoint;
            // Factor is entered distance over picked distance; entering 5 for points 2 apart gives
            // 2.5, so every scaled point ends up 2.5 times as far from the fixed point.
            this.ImportImageAffinity(referenceDistance / measured.Length);
            return true;
        }

        //! Scales by the entered factor.
        private bool ScaleByReferenceLength()
        {
            // NaN means no factor was entered; the method then reports failure without touching
            // any entity.
            double scalingFactor = distanceEditReeesimateUsingLength.Distance;

            if (double.IsNaN(scalingFactor))
            {
                return false;
            }

            this.ImportImageAffinity(scalingFactor);
            return true;
        }

        /// <summary>
        /// Fits an affine mapping from the table's image points to its world points and applies it
        /// to the command's image corners, crack points and damage area vertices, then builds a
        /// projection plane and shows the residual; false means too few rows or an incomplete row.
        /// </summary>
        private bool SetAffinity()
        {
            // CreateTable keeps at least three rows, so this check guards a state the buttons
            // never produce.
            if (_CrackPoints.Count < _MinimumCrackPointPairs)
            {
                return false;
            }

            foreach (CrackPlacement crackPoint in _CrackPoints)
            {
                // A row counts as incomplete if any world component or image X or Y is NaN; image
                // Z is not checked because the fit uses only image X and Y.
                if (double.IsNaN(crackPoint.PointInWorld.X) ||
                    double.IsNaN(crackPoint.PointInWorld.Y) ||
                    double.IsNaN(crackPoint.PointInWorld.Z) ||
                    double.IsNaN(crackPoint.PointOnImage.X) ||
                    double.IsNaN(crackPoint.PointOnImage.Y))
                {
                    return false;
                }
            }

            Vector3D WidthVector;
            Vector3D HeightVector;
            Point3D Origin;

            // Computed once before the loops so every entity is moved by the same mapping.
            this.ComputeAffinity(out WidthVector, out HeightVector, out Origin);

            this.BeginTransaction();

            foreach (object Entity in _RawDataContainer)
            {
                OrthoReferencedImage image = Entity as OrthoReferencedImage;

                if (image == null) continue;

                // only the images that belong to this command
                if (false == _CracksOfConcern.Contains(image.SerialNumber)) continue;

                // The current corner's X and Y are fed in as image coordinates, so table image
                // points have to be read in those same coordinates.
                image.UpperLeftGrid = Affinity(image.UpperLeftGrid, Origin, WidthVector, HeightVector);

                image.UpperRightGrid =
                   this.Affinity
                   (
                      image.UpperRightGrid,
                      Origin,
                      WidthVector,
                      HeightVector
                   );


                image.LowerLeftGrid =
                   this.Affinity
                   (
                      image.LowerLeftGrid,
                      Origin,
                      WidthVector,
                      HeightVector
                   );

                image.LowerRightGrid =
                   this.Affinity
                   (
                      image.LowerRightGrid,
                      Origin,
                      WidthVector,
                      HeightVector
                   );
            }

            // Stops at the first matching image, so only that image gets a projection plane.
            foreach (object Entity in _RawDataContainer)
            {
                OrthoReferencedImage image = Entity as OrthoReferencedImage;

                // image is the Entity that we are processing
                if (image != null)
                {
                    // only the images that belong to this command
                    if (false == _CracksOfConcern.Contains(image.SerialNumber)) continue;

                    CracksFunction.CreateProjectionPlane(image, _Project);
                    break;
                }
            }

            // Same crack and damage area handling as in ImportImageAffinity, with the affine
            // mapping in place of the scale.
            foreach (object dwgEntity in ((WorldView)_Project.GetMemberContainer(MandatoryContainers.WorldView)))
            {
                CrackElm crackElm = dwgEntity as CrackElm;
                if (crackElm != null)
                {
                    // only the cracks that belong to this command
                    if (false == _CracksOfConcern.Contains(crackElm.SerialNumber)) { continue; }
                    List<CrackElm.CrackPoint> crackPoints = new List<CrackElm.CrackPoint>();
                    for (int index = 0; index < crackElm.CrackPoints.Count; index += 1)
                    {
                        crackPoints.Add(new CrackElm.CrackPoint()
                        {
                            Width = crackElm.CrackPoints[index].Width,
                            InputWidth = crackElm.CrackPoints[index].InputWidth,
                            Point = Affinity(crackElm.CrackPoints[index].Point, Origin, WidthVector, HeightVector)
                        });
                    }
                    crackElm.CrackPoints = crackPoints;

                    continue;
                }

                DamageArea bompArea = dwgEntity as DamageArea;
                if (bompArea != null)
                {
                    // only the bomps that belong to this command
                    if (false == _CracksOfConcern.Contains(bompArea.SerialNumber)) { continue; }

                    IList<IElement> elements = bompArea.GetElements();
                    for (int index = 0; index < bompArea.ElementCount; index += 1)
                    {
                        Point3D transformedPoint = Affinity(((ILocation)elements[index]).GetPosition(), Origin, WidthVector, HeightVector);

                        IXYZLocation rowLocation;

                        rowLocation = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation)) as IXYZLocation;
                        // Only X and Y of the mapped vertex are kept.
                        rowLocation.Position = new Point3D(transformedPoint.X, transformedPoint.Y);
                        bompArea.ReplaceElementAt(rowLocation as IElement, index);
                    }
                }
            }

            this.EndTransacion();

            // Runs after the edits and fills EstimatedPointInWorld, which the highlight draws once
            // the images count as changed.
            ComputeMeanSquaredError(Origin, WidthVector, HeightVector);

            return true;
        }
        /// <summary>
        /// Scales about _TableBoundary[0], the upper-left of the boundary, so Recalculate must have
        /// produced a boundary first; origin (10,10), point (12,10) and factor 2 give (14,10).
        /// </summary>
        private Point3D Affinity(double scalingFactor, Point3D crackPoint)
        {
            Vector3D Origin = new Vector3D(_TableBoundary[0]);
            return (scalingFactor * (crackPoint - Origin) + Origin);
        }
        /// <summary>
        /// Grows a rectangle, aligned with the first matching image's edges, until it holds every
        /// matching image, and stores it as the closed five-point _TableBoundary; with no matching
        /// image the previous boundary stays.
        /// </summary>
        private void Recalculate()
        {
            Point3D ul = Point3D.Undefined;
            Point3D ur = Point3D.Undefined;
            Point3D ll = Point3D.Undefined;
            Point3D lr = Point3D.Undefined;

            Vector3D width = Vector3D.Invalid;
            Vector3D height = Vector3D.Invalid;

            // Columns are the unit width and height directions, so solving with it splits an
            // offset into amounts along each edge.
            Brimeto.Geodetic.Math.RectangularMatrix _Matrix = new Brimeto.Geodetic.Math.RectangularMatrix(3, 2);
            Brimeto.Geodetic.Math.Vector _Vector = new Brimeto.Geodetic.Math.Vector(3);

            foreach (object snapIn in _RawDataContainer)
            {
                OrthoReferencedImage image = snapIn as OrthoReferencedImage;

                if (image == null) continue;

                // only the images that belong to this command
                if (false == _CracksOfConcern.Contains(image.SerialNumber)) continue;

                // True only for the first matching image, which sets the directions and the
                // starting corners.
                if (false == width.IsValid || false == height.IsValid || ul.IsUndefined || ur.IsUndefined || ll.IsUndefined || lr.IsUndefined)
                {
                    // Unit vector from upper-left to upper-right.
                    width = image.UpperRightGrid - image.UpperLeftGrid;
                    width /= width.Length;

                    // Unit vector from lower-left to upper-left, so a positive height amount
                    // points upward.
                    height = image.UpperLeftGrid - image.LowerLeftGrid;
                    height /= height.Length;

                    _Matrix[0, 0] = width.X;
                    _Matrix[1, 0] = width.Y;
                    _Matrix[2, 0] = width.Z;

                    _Matrix[0, 1] = height.X;
                    _Matrix[1, 1] = height.Y;
                    _Matrix[2, 1] = height.Z;

                    ul = image.UpperLeftGrid;
                    ur = image.UpperRightGrid;
                    ll = image.LowerLeftGrid;
                    lr = image.LowerRightGrid;

                    continue;
                }

                // Offset of this image's upper-left from the rectangle's upper-left, split into
                // edge components below.
                Vector3D difference = image.UpperLeftGrid - ul;

                _Vector[0] = difference.X;
                _Vector[1] = difference.Y;
                _Vector[2] = difference.Z;

                Brimeto.Geodetic.Math.Vector _Solution = _Matrix.GaussianElimination(_Vector);

                double widthTranslation = _Solution[0];

                // A negative width amount lies left of the rectangle, so the left edge (ul and ll)
                // moves out by that amount.
                if (widthTranslation < 0)
                {
                    ul += widthTranslation * width;
                    ll += widthTranslation * width;
                }

                double heightTranslation = _Solution[1];

                // A positive height amount lies above, so the top edge (ul and ur) moves up.
                if (heightTranslation > 0)
                {
                    ul += heightTranslation * height;
                    ur += heightTranslation * height;
                }

                // The lower-right corner is checked the same way against lr, extending the right
                // and bottom edges.
                difference = image.LowerRightGrid - lr;

                _Vector[0] = difference.X;
                _Vector[1] = difference.Y;
                _Vector[2] = difference.Z;

                _Solution = _Matrix.GaussianElimination(_Vector);

                widthTranslation = _Solution[0];

                // For example, an amount of 2 moves ur and lr two units along width.
                if (widthTranslation > 0)
                {
                    ur += widthTranslation * width;
                    lr += widthTranslation * width;
                }

                heightTranslation = _Solution[1];

                if (heightTranslation < 0)
                {
                    ll += heightTranslation * height;
                    lr += heightTranslation * height;
                }
            }

            // Stores the result only when all directions and corners are defined.
            if (width.IsValid && height.IsValid && false == ul.IsUndefined && false == ur.IsUndefined && false == ll.IsUndefined && false == lr.IsUndefined)
            {
                _TableBoundary = new List<Point3D>();
                _TableBoundary.Add(ul);
                _TableBoundary.Add(ur);
                _TableBoundary.Add(lr);
                _TableBoundary.Add(ll);
                // Repeating ul closes the outline; HighlightTableBoundary draws it only when it
                // holds exactly five points.
                _TableBoundary.Add(ul);
            }

            this.ShowHighlight();
        }

        //! Display highlight in views
        protected void ShowHighlight()
        {
            // Highlights are shown only while this command is the top command.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(this.Command))
            {
                base.ShowHighlights();
            }
        }

        //! Hide highlight in views
        protected void HideHighlight()
        {
            // Same top-command check as ShowHighlight.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(this.Command))
            {
                base.HideHighlights();
            }
        }
        /// <summary>
        /// Solves for two world vectors per image unit in X and Y from point-pair differences,
        /// squares them up with AdjustAffinity, then takes as origin the mean of each point's world
        /// position minus its image offset.
        /// </summary>
        private void ComputeAffinity(out Vector3D basisVectorPixelWidth, out Vector3D basisVectorPixelHeight, out Point3D origin)
        {
            // Three equations for each unordered pair of rows: 3 rows give 3 pairs and 9 rows, 16
            // rows give 120 pairs and 360 rows, always against six unknowns.
            int numberOfConstraints = 3 * _CrackPoints.Count * (_CrackPoints.Count - 1) / 2;

            Brimeto.Geodetic.Math.RectangularMatrix leftSquareMatrix = new Brimeto.Geodetic.Math.RectangularMatrix(numberOfConstraints, 6);
            leftSquareMatrix.SetAllElementsTo(0.0);

            Brimeto.Geodetic.Math.Vector rightVector = new Brimeto.Geodetic.Math.Vector(numberOfConstraints);

            rightVector.SetAllElementsTo(0.0);

            int position = 0;

            // Using differences between pairs removes the origin from the equations, leaving only
            // the two vectors.
            for (int index = 0; index < _CrackPoints.Count - 1; index = index + 1)
            {
                for (int basicIndex = index + 1; basicIndex < this._CrackPoints.Count; basicIndex = basicIndex + 1)
                {
                    Point3D PointLocation = _CrackPoints[index].PointOnImage;

                    Vector3D distanceVectorInWorld = _CrackPoints[index].PointInWorld - _CrackPoints[basicIndex].PointInWorld;

                    double deltax = PointLocation.X - _CrackPoints[basicIndex].PointOnImage.X;
                    double deltay = PointLocation.Y - _CrackPoints[basicIndex].PointOnImage.Y;

                    // Row for world X: deltax times width.X plus deltay times height.X equals the
                    // world X difference; the Y and Z rows use columns 1/4 and 2/5 the same way.
                    leftSquareMatrix[position + 0, 0] = deltax;
                    leftSquareMatrix[position + 0, 3] = deltay;

                    rightVector[position + 0] = distanceVectorInWorld.X;

                    leftSquareMatrix[position + 1, 1] = deltax;
                    leftSquareMatrix[position + 1, 4] = deltay;

                    rightVector[position + 1] = distanceVectorInWorld.Y;

                    leftSquareMatrix[position + 2, 2] = deltax;
                    leftSquareMatrix[position + 2, 5] = deltay;

                    rightVector[position + 2] = distanceVectorInWorld.Z;

                    position = position + 3;
                }
            }

            // Solution entries 0 to 2 are the width vector and 3 to 5 the height vector.
            Brimeto.Geodetic.Math.Vector solution = leftSquareMatrix.GaussianElimination(rightVector);

            Vector3D widthVector = new Vector3D(solution[0], solution[1], solution[2]);
            Vector3D heightVector = new Vector3D(solution[3], solution[4], solution[5]);

            // The origin below is computed with the adjusted vectors, not with the raw solution.
            AdjustAffinity(widthVector, heightVector, out basisVectorPixelWidth, out basisVectorPixelHeight);

            origin = new Point3D(0.0, 0.0, 0.0);

            // Each row proposes origin = world point − x·width − y·height; the proposals are
            // summed and then averaged.
            foreach (CrackPlacement crackPoint in _CrackPoints)
            {
                Point3D shifted = crackPoint.PointInWorld - crackPoint.PointOnImage.X * basisVectorPixelWidth;
                origin = origin + (shifted - crackPoint.PointOnImage.Y * basisVectorPixelHeight);
            }

            // With three rows the origin is one third of the summed proposals.
            origin = 1.0 / _CrackPoints.Count * origin;
        }
        /// <summary>
        /// Moves the two vectors toward a right angle: each becomes the mean of itself and a copy
        /// of the same length made perpendicular to the other vector.
        /// </summary>
        private void AdjustAffinity(Vector3D widthVector, Vector3D heightVector, out Vector3D adjustedWidthVector, out Vector3D adjustedHeightVector)
        {
            Vector3D widthVec = PerpendicularVector(heightVector, widthVector);
            Vector3D heightVec = PerpendicularVector(widthVector, heightVector);

            // Averaging the original and the perpendicular copy moves each vector only halfway.
            adjustedWidthVector = (widthVector + widthVec) / 2.0;
            adjustedHeightVector = (heightVector + heightVec) / 2.0;
        }

        //! Vector in the plane of both arguments, perpendicular to the first and as long as the second.
        private Vector3D PerpendicularVector(Vector3D direction, Vector3D other)
        {
            // The normal of the plane through both vectors.
            Vector3D normal = Vector3D.CrossProduct(ref direction, ref other);
            // Crossing back with direction gives the part of other at right angles to direction,
            // lying in the same plane.
            Vector3D perpendicular = Vector3D.CrossProduct(ref normal, ref direction);
            // Rescales to other's length; direction (1,0,0) and other (1,1,0) give (0,√2,0).
            return other.Length / perpendicular.Length * perpendicular;
        }

        /// <summary>
        /// Maps image X and Y to world as origin + X·width + Y·height; image Z is ignored.
        /// </summary>
        private Point3D Affinity(Point3D pointOnImage, Point3D origin, Vector3D adjustedWidthVector, Vector3D adjustedHeightVector)
        {
            return origin + pointOnImage.X * adjustedWidthVector + pointOnImage.Y * adjustedHeightVector;
        }
        /// <summary>
        /// Stores each row's estimated world point and puts the square root of the summed squared
        /// residuals, divided by the row count, into the label.
        /// </summary>
        private void ComputeMeanSquaredError(Point3D Origin, Vector3D widthVector, Vector3D heightVector)
        {
            double meanSquaredSum = 0.0;
            foreach (CrackPlacement cr in _CrackPoints)
            {
                cr.EstimatedPointInWorld = this.Affinity(cr.PointOnImage, Origin, widthVector, heightVector);

                Vector3D subtractionResults = cr.PointInWorld - cr.EstimatedPointInWorld;
                // Squared length, so the sum collects squared distances.
                meanSquaredSum += subtractionResults.Length2;
            }

            // Residuals of lengths 3 and 4 give sqrt(9+16)/2 = 2.5.
            double rootMeanSquaredErrorPerPoint = Math.Sqrt(meanSquaredSum) / _CrackPoints.Count;

            Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition cs = ((WorldView)_Project.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;
            // The value is formatted as a distance in the project's coordinate system.
            _MeanSquaredErrorLabel.Text = StrongTypedStringTable.PlaceCrackImages_ResultMSE + ": " + cs.FormatDistance(rootMeanSquaredErrorPerPoint);
            _MeanSquaredErrorLabel.Visible = true;
        }

        //! Starts a new point table with the minimum number of rows.
        private void ResetCrackPoints()
        {
            // Starts with exactly the minimum of three empty rows, then rebuilds the table.
            _CrackPoints = new List<CrackPlacement>();
            _CrackPoints.AddRange(new CrackPlacement[] { new CrackPlacement(), new CrackPlacement(), new CrackPlacement() });
            _SelectedRow = 3;
            _MeanSquaredErrorLabel.Visible = false;
            this.CreateTable();
        }

        //! Enables the input according to whether the images are still in their original place.
        private void UpdateActivationStatus()
        {
            // OK and the inputs are enabled only while images are in their starting place, and
            // Cancel only once they have moved, so a transform can be applied once until the
            // images return to their starting corners.
            Ok.Enabled = _ImagesUnchanged;
            Cancel.Enabled = !_ImagesUnchanged;
            panel4.Enabled = _ImagesUnchanged;
            panel3.Enabled = _ImagesUnchanged;
            panel2.Enabled = _ImagesUnchanged;
            // Recomputes the boundary and refreshes the highlight after every status change.
            this.Recalculate();
        }

        //! Checks whether the images still have the corners they had when the command started.
        private void UpdateModifiedStatus()
        {
            // With no images, cracks or damage areas to work on, the status is always "changed",
            // which keeps OK disabled.
            if (_CracksOfConcern.Count == 0)
            {
                _ImagesUnchanged = false;
                return;
            }

            // Starts at the number of recorded images and counts down once for each container
            // image that matches a record exactly.
            int changedImages = _OriginalImages.Count;

            foreach (object Entity in _RawDataContainer)
            {
                OrthoReferencedImage image = Entity as OrthoReferencedImage;
                if (image == null) continue;

                foreach (ImageCorners original in _OriginalImages)
                {
                    // Matching needs the same serial number and all four corners equal.
                    if (original.Equals(image))
                    {
                        changedImages -= 1;
                        break;
                    }
                }
            }

            // Two recorded images with one moved leave a count of 1, so the images count as
            // changed.
            _ImagesUnchanged = (changedImages <= 0);
        }

        private void OnActiveViewChanged(object sender, System.EventArgs e)
        {
            // A newly activated view gets the highlight drawn again.
            this.ShowHighlight();
        }

        #region Event-Handling Region in PictureProcessingAffinityTransformUI

        //! Unsubscribe event handler, hide the highlights, and perform normal dispose operation.
        protected override void Dispose(bool disposing)
        {
            // Runs before the disposing check, so highlights are removed on either dispose path.
            this.HideHighlight();

            if (disposing)
            {
                // The event is reached through the type, so removing the handler stops it from
                // holding this control.
                Brimeto.Vce.Core.ModelEvents.EntityEdited -= new System.EventHandler<Brimeto.Vce.Core.EntityEventArgs>(OnEntityEdited);

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //! Initialize the Data Members.
        private void PlaceCrackImagesUI_Load(object sender, System.EventArgs e)
        {
            // Project, settings and container must be set before ResetCrackPoints, whose table
            // rebuild reads _Project.
            _Project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            _ConstructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(_Project);
            _RawDataContainer = RawDataContainer.ProvideRawDataContainer(_Project);
            // Add and Remove are wired here rather than in InitializeComponent.
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // From here on, each model edit re-checks whether the images have moved.
            Brimeto.Vce.Core.ModelEvents.EntityEdited += new System.EventHandler<Brimeto.Vce.Core.EntityEventArgs>(OnEntityEdited);
            ((Brimeto.Vce.UI.Interfaces.IViewActivationManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).ViewActivated += new System.EventHandler(OnActiveViewChanged);
            // Snapshot of the starting corners that UpdateModifiedStatus compares against.
            _OriginalImages = new List<ImageCorners>();

            //! Keep a copy of the corners of the images this command works on.
            foreach (object Entity in _RawDataContainer)
            {
                OrthoReferencedImage image = Entity as OrthoReferencedImage;
                if (image == null) continue;

                // only the images that belong to this command
                if (false == _CracksOfConcern.Contains(image.SerialNumber)) continue;

                _OriginalImages.Add(new ImageCorners(image.SerialNumber,
                    image.UpperLeftGrid, image.UpperRightGrid, image.LowerLeftGrid, image.LowerRightGrid));
            }

            this.ResetCrackPoints();
            _ImagesUnchanged = true;
            // Starts as unchanged without checking; later edits re-check the status.
            this.UpdateActivationStatus();
        }

        private void OnEntityEdited(object sender, Brimeto.Vce.Core.EntityEventArgs e)
        {
            // Edits made by OK are ignored here; OK re-checks the status itself once processing
            // ends.
            if (_IsProcessing) return;
            bool wasUnchanged = _ImagesUnchanged;

            UpdateModifiedStatus();

            // The table is reset only when the status flips, for example when undo returns the
            // images to their starting corners.
            if (wasUnchanged == _ImagesUnchanged) return;

            ResetCrackPoints();
            this.UpdateActivationStatus();
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // Cancel is enabled only once the images have moved; it just closes the command.
            this.CloseCommand();
        }

        //! Validate data and transform the images, cracks and damage areas according to the active tab.
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // Set during the transform so the edits it triggers neither reset the table nor draw
            // highlights.
            _IsProcessing = true;
            bool isSuccess = false;
            if (ultraTabPageControl1.Tab.Active)
            {
                //Scale by two picked points and their distance.
                isSuccess = this.ScaleByReferencePoints();
            }
            else if (ultraTabPageControl2.Tab.Active)
            {
                //Scale by the entered factor.
                isSuccess = this.ScaleByReferenceLength();
            }
            else if (ultraTabPageControl3.Tab.Active)
            {
                //Affine transformation from the point table.
                isSuccess = this.SetAffinity();
            }
            // Any false result, for any tab, shows the same error message.
            if (!isSuccess)
            {
                VceMessageBox.ShowError(StrongTypedStringTable.PlaceCrackImages_FailedComputing_Message);
            }
            _IsProcessing = false;
            // Re-checks the status after processing ends; a successful transform normally disables
            // OK and the inputs.
            this.UpdateModifiedStatus();
            this.UpdateActivationStatus();
        }

        private void CellEdit_GotFocus(object sender, System.EventArgs e)
        {
            CoordinateEdit coordinateEditor = sender as CoordinateEdit;

            // Get the selected row
            if (coordinateEditor != null)
            {
                // Minus one because table row 0 holds the headers.
                _SelectedRow = TablePanel.GetCellPosition(coordinateEditor).Row - 1;
            }
            HighlightRow();
        }

        private void CrackPointImage_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Only user input is stored; values set by CreateTable are ignored.
            if (e.Cause == Brimeto.Sdk.UI.InputMethod.Programmatic) return;

            CoordinateEdit coordinateEditor = sender as CoordinateEdit;
            if (coordinateEditor != null)
            {
                // Written to the last focused row, not looked up from the sender's cell.
                _CrackPoints[_SelectedRow].PointOnImage = coordinateEditor.Coordinate;
            }
            this.ShowHighlight();
        }

        private void CrackPointWorld_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (e.Cause == Brimeto.Sdk.UI.InputMethod.Programmatic) return;

            CoordinateEdit coordinateEditor = sender as CoordinateEdit;
            if (coordinateEditor != null)
            {
                // A 2D world coordinate gets Z = 0, so SetAffinity's NaN check on Z passes for 2D
                // input.
                if (coordinateEditor.Coordinate.Is2D)
                {
                    _CrackPoints[_SelectedRow].PointInWorld = new Point3D(coordinateEditor.Coordinate.X, coordinateEditor.Coordinate.Y, 0.0);
                }
                else
                {
                    _CrackPoints[_SelectedRow].PointInWorld = coordinateEditor.Coordinate;
                }
            }
            this.ShowHighlight();
        }

        private void CoordinateEdit1_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Ignores changes without user input or set by code.
            if (coordinateEdit1.InputMethod == Brimeto.Sdk.UI.InputMethod.None || coordinateEdit1.InputMethod == Brimeto.Sdk.UI.InputMethod.Programmatic)
            {
                return;
            }

            this.coordinateEditTyping.PreviousAnchorPoint = Point3D.Undefined;

            if (this.coordinateEdit1.ResultCoordinateSystem != null)
            {
                // With a result coordinate system, the first-point editor is anchored at the
                // picked point; otherwise its anchor is cleared.
                this.coordinateEditTyping.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(this.coordinateEdit1.ClickWindow, this.coordinateEdit1.Coordinate, this.coordinateEdit1.ResultCoordinateSystem);
            }
            else
            {
                this.coordinateEditTyping.AnchorPoint = null;
            }
            // Focus moves on to the other point editor.
            this.SetFocus(coordinateEditTyping);
        }
        private void CoordinateEditTyping_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // After the second entry both anchors are cleared and focus goes to OK.
            this.coordinateEdit1.PreviousAnchorPoint = Point3D.Undefined;
            this.coordinateEdit1.AnchorPoint = null;
            this.coordinateEditTyping.PreviousAnchorPoint = Point3D.Undefined;
            this.coordinateEditTyping.AnchorPoint = null;
            this.SetFocus(this.Ok);
        }
        #endregion Event-Handling Region in PictureProcessingAffinityTransformUI

        #region Overriden Methods in PictureProcessingAffinityTransformUI
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);

            // A new selection policy is built each time the control is entered, and OnLeave
            // disposes it.
            this._MouseSelectionPolicy = new Brimeto.Sdk.UI.SelectWithMousePolicy(((Brimeto.Vce.Core.IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).ServiceProvider.GetService(typeof(Brimeto.Sdk.UI.IClientSupport)) as Brimeto.Sdk.UI.IClientSupport);
            // Its cursor, mouse-down and mouse-up handlers are pushed onto the dispatcher while
            // this control is active.
            GestureDispatcher.PushActiveShowCursorHandler(new Brimeto.Sdk.UI.ShowCursorHandler(_MouseSelectionPolicy.ShowCursorHandler));
            GestureDispatcher.PushActiveMouseDownHandler(new Brimeto.Sdk.UI.ViewMouseEventHandler(this._MouseSelectionPolicy.MouseDownInView));
            GestureDispatcher.PushActiveMouseUpHandler(new Brimeto.Sdk.UI.ViewMouseEventHandler(this._MouseSelectionPolicy.MouseUpInView));
            GestureDispatcher.RedisplayCursor();
        }
        protected override void OnLeave(System.EventArgs e)
        {
            // OnLeave expects OnEnter to have set the policy; the finally block disposes it even
            // if removing a handler throws.
            try
            {
                base.OnLeave(e);

                // Handlers are removed in reverse push order: mouse up, mouse down, then cursor.
                GestureDispatcher.RemoveActiveMouseUpHandler(new Brimeto.Sdk.UI.ViewMouseEventHandler(this._MouseSelectionPolicy.MouseUpInView));
                GestureDispatcher.RemoveActiveMouseDownHandler(new Brimeto.Sdk.UI.ViewMouseEventHandler(this._MouseSelectionPolicy.MouseDownInView));
                GestureDispatcher.RemoveActiveShowCursorHandler(new Brimeto.Sdk.UI.ShowCursorHandler(_MouseSelectionPolicy.ShowCursorHandler));
                GestureDispatcher.RedisplayCursor();
            }
            finally
            {
                this._MouseSelectionPolicy.Dispose();
                this._MouseSelectionPolicy = null;
            }
        }
        protected override void OnLoad(System.EventArgs e)
        {
            // The base call raises Load, so the data set-up in the Load handler runs before help
            // is configured.
            base.OnLoad(e);

            if (!this.DesignMode)
            {
                this.zHelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
                this.zHelpProvider.SetHelpNavigator(this, global::System.Windows.Forms.HelpNavigator.Topic);
                this.zHelpProvider.SetHelpKeyword(this, this.Command.HelpTopic);
            }

            GARTEBEX.UI.Commands.CommandBaseJapan cJ = Command as GARTEBEX.UI.Commands.CommandBaseJapan;
            // Commands of the CommandBaseJapan type also supply their own help shower.
            if(cJ != null) this.zHelpProvider.SetCustomHelpShower(this, cJ.CustomHelpShower);
        }

        protected override void LoadHighlightBag(ref Brimeto.Vce.GraphicsEngine.OverlayBag bag, Brimeto.Vce.UI.ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);

            // The bag is fetched again from the base after its load call, then the boundary and
            // point markers are added.
            bag = base.GetOverlayBag(viewWindowBase);
            HighlightTableBoundary(ref bag, viewWindowBase, viewContainerSerialNumber);
        }

        //! Draws the table points, their estimated positions and the outline of the images.
        protected void HighlightTableBoundary(ref Brimeto.Vce.GraphicsEngine.OverlayBag bag, Brimeto.Vce.UI.ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            // Nothing is drawn while OK is processing.
            if (_IsProcessing) return;

            int color = base.HighlightColor.ToArgb();

            if (_CrackPoints.Count > 0)
            {
                // After a transform, each complete row shows its world point, a line to its
                // estimated point and an unlabelled cross there; rows without an estimate are
                // skipped.
                if (false == _ImagesUnchanged)
                {
                    for (int index = 0; index < _CrackPoints.Count; index += 1)
                    {
                        if (_CrackPoints[index].PointInWorld.IsUndefined || _CrackPoints[index].EstimatedPointInWorld.IsUndefined) continue;

                        bag.AddMarker(_CrackPoints[index].PointInWorld, Brimeto.Vce.Graphics.GraphicMarkerTypes.Cross, color,
                            string.Format("{0}", _RowLabels[index]), color, 0.0, 1.0);
                        bag.AddLine(_CrackPoints[index].PointInWorld, _CrackPoints[index].EstimatedPointInWorld, color, 0.0);
                        bag.AddMarker(_CrackPoints[index].EstimatedPointInWorld, Brimeto.Vce.Graphics.GraphicMarkerTypes.Cross, color,
                            string.Empty, color, 0.0, 1.0);
                    }
                }
                else
                {
                    // Before a transform, each image point is marked with a primed letter such as
                    // A', with a line to its world point when one is set.
                    for (int index = 0; index < _CrackPoints.Count; index += 1)
                    {
                        if (_CrackPoints[index].PointOnImage.IsUndefined) continue;

                        bag.AddMarker(_CrackPoints[index].PointOnImage, Brimeto.Vce.Graphics.GraphicMarkerTypes.Cross, color,
                            string.Format("{0}'", _RowLabels[index]), color, 0.0, 1.0);

                        if (_CrackPoints[index].PointInWorld.IsUndefined) continue;

                        bag.AddLine(_CrackPoints[index].PointOnImage, _CrackPoints[index].PointInWorld, color, 0.0);
                        bag.AddMarker(_CrackPoints[index].PointInWorld, Brimeto.Vce.Graphics.GraphicMarkerTypes.Cross, color,
                            string.Format("{0}", _RowLabels[index]), color, 0.0, 1.0);
                    }
                }
            }

            // The outline is drawn only when Recalculate has stored a closed five-point rectangle.
            if (_TableBoundary.Count == 5)
            {
                bag.AddPolyline(_TableBoundary.ToArray(), color, 2.0);
            }
        }

        #endregion Overriden Methods in PictureProcessingAffinityTransformUI

        #region Classes for UI-ManagedDataStorage.
        /// <summary>
        /// Corner snapshot of one image taken in the Load handler.
        /// </summary>
        private class ImageCorners
        {
            public uint SerialNumber { get; set; }
            public Point3D UpperLeftGrid { get; set; }
            public Point3D UpperRightGrid { get; set; }
            public Point3D LowerLeftGrid { get; set; }
            public Point3D LowerRightGrid { get; set; }

            public ImageCorners(uint serialNumber, Point3D upperLeftGrid, Point3D upperRightGrid, Point3D lowerLeftGrid, Point3D lowerRightGrid)
            {
                this.SerialNumber = serialNumber;
                this.UpperLeftGrid = upperLeftGrid;
                this.UpperRightGrid = upperRightGrid;
                this.LowerLeftGrid = lowerLeftGrid;
                this.LowerRightGrid = lowerRightGrid;
            }

            /// <summary>
            /// An overload, not an override of object.Equals; each point is compared through its
            /// object Equals.
            /// </summary>
            public bool Equals(OrthoReferencedImage orthoReferencedImage)
            {
                if (this.SerialNumber != orthoReferencedImage.SerialNumber) return false;
                if(false == this.UpperLeftGrid.Equals((object)orthoReferencedImage.UpperLeftGrid)) return false;
                if(false == this.UpperRightGrid.Equals((object)orthoReferencedImage.UpperRightGrid)) return false;
                if(false == this.LowerLeftGrid.Equals((object)orthoReferencedImage.LowerLeftGrid)) return false;
                if(false == this.LowerRightGrid.Equals((object)orthoReferencedImage.LowerRightGrid)) return false;
                return true;
            }
        }

        /// <summary>
        /// One table row; all three points start undefined, and EstimatedPointInWorld is set only
        /// by ComputeMeanSquaredError.
        /// </summary>
        private class CrackPlacement
        {
            public Point3D PointOnImage { get; set; }
            public Point3D PointInWorld { get; set; }
            public Point3D EstimatedPointInWorld { get; set; }

            public CrackPlacement()
            {
                PointOnImage = Point3D.Undefined;
                PointInWorld = Point3D.Undefined;
                EstimatedPointInWorld = Point3D.Undefined;
            }
        }
        #endregion Classes for UI-ManagedDataStorage.
    }
}
