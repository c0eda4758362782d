/*
 * Provides the dialog that builds cross section graphs as CAD drawing entities along a chosen
 * profile view, then hands the result to a follow-on sheet command. The constructor wires the
 * pickers, OnLoad restores saved options, and Dispose writes them back. OK runs ValidateData, then
 * T3_BuildXS, which wraps T4_DoXS in one transaction. T4_DoXS feeds the single shared
 * CreateXSection instance either from four explicit selections or from members found by layer,
 * calling Compute once per group. LogReport writes each result to the output box and enables the
 * Run button, whose handler selects XS.XSection globally and runs the sheets command.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ExecuteCommandProcessor = Brimeto.Sdk.UI.IExecuteCommandProcessor;

using Takeoff.Reports;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;

using Brimeto.Vce.PlanSet;

namespace Takeoff.UI
{
	/// <summary>
	/// Creates a cross section report as a CAD drawing
	/// </summary>
	public partial class CreateXSectionCadDrawingsUI : CommandUI
	{
		/// <summary>
		/// Evaluates to null when no project is open; SelectCrossSectionMembers checks for that,
		/// but the other callers use the result directly.
		/// </summary>
		private	Brimeto.Vce.Core.Components.Project	ProjectC => BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;

		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar	explorerBar;
		private System.ComponentModel.IContainer			components;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl	graphContainerControl;
		private ComboBox	graphTypeComboBox;
		private Label		graphTypeLabel;
		private Label		alignmentLabel;
		private ComboBoxEntityPicker	alignmentComboBoxEntityPicker;
		private Label		graphLayerLabel;
		private Brimeto.Vce.UI.Controls.Layer		graphLayerPicker;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl	optionsContainerControl;
		private Label		stationLabel;
		private DistanceEdit		stationDistanceEdit;
		private GroupBox			stationLocationGroupBox;
		private RadioButton		stationLocationBelowRadioButton;
		private RadioButton		stationLocationAboveRadioButton;
		private Label		verticalAxisScaleLabel;
		private NumericEdit		verticalAxisScaleNumericEdit;
		private Label		horizontalAxisScaleLabel;
		private NumericEdit		horizontalAxisScaleNumericEdit;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl	labelingOptionsControl;
		private RadioButton		useLayersRadioButton;
		private RadioButton		useSelectionRadioButton;
		private Label		lineLayerLabel;
		private MemberSelection		crossSectionLinesMemberSelection;
		private Brimeto.Vce.UI.Controls.Layer		linesLayerPicker;
		private Label		gridTextLayerLabel;
		private MemberSelection		gridTextMemberSelection;
		private Brimeto.Vce.UI.Controls.Layer		gridTextLayerPicker;
		private Label		gridLinesLayerLabel;
		private MemberSelection		gridLinesMemberSelection;
		private Brimeto.Vce.UI.Controls.Layer		gridLinesLayerPicker;
		private Label		sheetTextLayerLabel;
		private MemberSelection		sheetTextMemberSelection;
		private Brimeto.Vce.UI.Controls.Layer		sheetTextLayerPicker;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl	outputContainerControl;
		private Button		runButton;
		private RichTextBox		outputLogText;
		private StatusProvider		errorProvider;
		private IndependentZHelpProvider	independentZHelpProvider1;
		private LayerVisibilityProvider		layerVisibilityProvider;
		private Infragistics.Win.UltraWinToolbars.ButtonTool	runToolButton;
		private ConstructionCommandsSettings settings;

		private Label label3;
		private ComboBoxEntityPicker comboBoxEntityPicker1;
		private RadioButton useSelectedLinesRadioButton;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl graphLayerContainerControl;
		private RadioButton make3DLinesRadioButton;
		private RadioButton useGraphLayerRadioButton;

		/// <summary>
		/// One builder reused for every graph this dialog makes; each build starts with Reset, and
		/// the Run button reads XSection from whatever the last Compute left.
		/// </summary>
		CreateXSection	XS;

		const string graphLayerSN = "CreateXSectionCadDrawings_Layer";
		const string linesLayerSN = "CreateXSectionCadDrawings_LinesLayer";
		const string stationTextLayerSN = "CreateXSectionCadDrawings_StationTextLayer";
		const string gridLayerSN = "CreateXSectionCadDrawings_GridLayer";
		const string gridTextLayerSN = "CreateXSectionCadDrawings_GridTextLayer";

		/// <summary>
		/// Constructor. Called by framework.
		/// </summary>
		public CreateXSectionCadDrawingsUI(Brimeto.Vce.UI.Interfaces.ICommand cmd) :
			base(cmd)
		{
			// Fetched before the controls exist so that LoadOptions can restore layer choices from
			// it. LoadOptions and SaveOptions both skip it when null.
			settings = ConstructionCommandsSettings.ProvideObject(ProjectC);

			InitializeComponent();

			IUiCommandProcessor CommandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
			// The internal toolbar button copies its caption and small image from the XS_Graph
			// command, and ToolClick runs that command when this button is clicked.
			runToolButton = new Infragistics.Win.UltraWinToolbars.ButtonTool(Command.Key + "_RunTool");
			Brimeto.Vce.UI.Interfaces.ICommand RunCommand = (Brimeto.Vce.UI.Interfaces.ICommand)CommandProcessor.CommandList["Takeoff.Reports.XS_Graph"];
			runToolButton.SharedProps.Caption = RunCommand.CleanCaption();
			runToolButton.SharedProps.AppearancesSmall.Appearance.Image = RasterBitmapExtensions.ToBitmap(RunCommand.ImageSmall, false);
			Command.InternalTools = new Infragistics.Win.UltraWinToolbars.ToolBase[] { runToolButton };

			// Each of the four member selection controls gets its own handler instance. Every
			// handler hides the same profile line pick command from its context menu.
			SelectionContextMenuHandler LineSelectionContextMenuHandler = new SelectionContextMenuHandler();
			LineSelectionContextMenuHandler.ExcludedCommands = "UI_PROFILE_PICK_LINE";
			crossSectionLinesMemberSelection.ButtonContextMenu = LineSelectionContextMenuHandler;

			SelectionContextMenuHandler TextSelectionContextMenuHandler = new SelectionContextMenuHandler();
			TextSelectionContextMenuHandler.ExcludedCommands = "UI_PROFILE_PICK_LINE";
			gridTextMemberSelection.ButtonContextMenu = TextSelectionContextMenuHandler;

			SelectionContextMenuHandler GridSelectionContextMenuHandler = new SelectionContextMenuHandler();
			GridSelectionContextMenuHandler.ExcludedCommands = "UI_PROFILE_PICK_LINE";
			gridLinesMemberSelection.ButtonContextMenu = GridSelectionContextMenuHandler;

			SelectionContextMenuHandler SheetSelectionContextMenuHandler = new SelectionContextMenuHandler();
			SheetSelectionContextMenuHandler.ExcludedCommands = "UI_PROFILE_PICK_LINE";
			sheetTextMemberSelection.ButtonContextMenu = SheetSelectionContextMenuHandler;

			alignmentComboBoxEntityPicker.NewCmdCallback = Brimeto.Vce.UI.ConstructionCommands.CreateHorizontalAlignmentCmd.RunThisCmd;
			alignmentComboBoxEntityPicker.AutoTab = true;

			// If a profile view is active in the project explorer, it becomes the preselected
			// alignment. Otherwise the picker keeps its default selection.
			ProfileView PV = BrimetoOffice.TheOffice.MainWindow.ProjectExplorer.GetActiveEntity(typeof(ProfileView)) as ProfileView;
			// Only ProfileView entities are listed, because T3_BuildXS casts the selected entity
			// to ProfileView to create the cross section view.
			alignmentComboBoxEntityPicker.SetEntityType(typeof(ProfileView), false);

			if (PV != null)
			{
				alignmentComboBoxEntityPicker.SelectBySerialNumber(PV.SerialNumber);
			}

			// The sheet picker lists sheets inside the plan set container and its subcontainers.
			// AllowNone set here replaces the designer value, so "no sheet" is a valid choice;
			// T4_DoXS then collects members from the whole cross section container.
			PlanSetSheetViews PSO = PlanSetSheetView.GetPlanSetContainer(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

			comboBoxEntityPicker1.SearchContainer = PSO.SerialNumber;
			comboBoxEntityPicker1.SelectIndex(0);
			comboBoxEntityPicker1.SetEntityType(PlanSetSheetViews.SheetTypes, false);
			comboBoxEntityPicker1.SearchSubContainer = true;
			comboBoxEntityPicker1.AllowNone = true;
			comboBoxEntityPicker1.SelectOnAdd = false;
			comboBoxEntityPicker1.AutoTab = true;
			comboBoxEntityPicker1.CustomNoEntityText = AssemblyContext.GetResourceString("Takeoff.Reports.SelectA_SheetString", true);
			comboBoxEntityPicker1.NoEntityTextString = Brimeto.Sdk.UI.NoEntityText.NoneEntity;

			XS = new CreateXSection();
		}

		/// <summary>
		/// Occurs just before the form is first shown.
		/// </summary>
		/// <param name="e">Any options when the form is loaded (usually ignored).</param>
		protected override void OnLoad(EventArgs e)
		{
			// Restoring options comes before SetControlsEnabled because that method reads the
			// graph type index that LoadOptions sets.
			base.OnLoad (e);

			LoadOptions();
			SetControlsEnabled();
			UpdateOptionControls();

			// Turning this off on all four selection controls keeps their text from refreshing as
			// the selection changes.
			crossSectionLinesMemberSelection.UpdateTextOnSelectionChange = false;
			gridTextMemberSelection.UpdateTextOnSelectionChange = false;
			gridLinesMemberSelection.UpdateTextOnSelectionChange = false;
			sheetTextMemberSelection.UpdateTextOnSelectionChange = false;

			outputLogText.Text = "";
			// Run stays disabled until LogReport reports at least one created graph in this
			// session.
			runButton.Enabled = false;
			graphTypeComboBox.Focus();

			if (!DesignMode)
			{
				independentZHelpProvider1.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
			}

			independentZHelpProvider1.SetHelpNavigator (this, System.Windows.Forms.HelpNavigator.KeywordIndex);
			independentZHelpProvider1.SetHelpKeyword (this, "Takeoff.Reports.XS_Graph");
		}

		/// <summary>
		/// Visual studio code.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Options are saved only on an explicit dispose, not from a finalizer, since
			// SaveOptions reads control values.
			if ( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
				SaveOptions();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Routed from the command's toolbar; it acts only on the run tool created in the
		/// constructor and ignores every other key.
		/// </summary>
		internal void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs a)
		{
			if (a.Tool.Key == runToolButton.Key)
			{
				((ExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("Takeoff.Reports.XS_Graph", Array.Empty<object>());
			}
		}

		/// <summary>
		/// Visual Studio layout code. 
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateXSectionCadDrawingsUI));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup graphExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup labelingOptionsExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup graphLayerExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup optionsExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup outputExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			this.graphContainerControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.graphTypeLabel = new System.Windows.Forms.Label();
			this.graphTypeComboBox = new System.Windows.Forms.ComboBox();
			this.alignmentLabel = new System.Windows.Forms.Label();
			this.alignmentComboBoxEntityPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
			this.labelingOptionsControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.stationLabel = new System.Windows.Forms.Label();
			this.stationDistanceEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
			this.errorProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.stationLocationGroupBox = new System.Windows.Forms.GroupBox();
			this.stationLocationBelowRadioButton = new System.Windows.Forms.RadioButton();
			this.stationLocationAboveRadioButton = new System.Windows.Forms.RadioButton();
			this.verticalAxisScaleLabel = new System.Windows.Forms.Label();
			this.verticalAxisScaleNumericEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.horizontalAxisScaleLabel = new System.Windows.Forms.Label();
			this.horizontalAxisScaleNumericEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.graphLayerContainerControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.make3DLinesRadioButton = new System.Windows.Forms.RadioButton();
			this.useGraphLayerRadioButton = new System.Windows.Forms.RadioButton();
			this.graphLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
			this.graphLayerLabel = new System.Windows.Forms.Label();
			this.optionsContainerControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.useLayersRadioButton = new System.Windows.Forms.RadioButton();
			this.useSelectionRadioButton = new System.Windows.Forms.RadioButton();
			this.useSelectedLinesRadioButton = new System.Windows.Forms.RadioButton();
			this.lineLayerLabel = new System.Windows.Forms.Label();
			this.crossSectionLinesMemberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
			this.linesLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
			this.gridTextLayerLabel = new System.Windows.Forms.Label();
			this.gridTextMemberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
			this.gridTextLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
			this.gridLinesLayerLabel = new System.Windows.Forms.Label();
			this.gridLinesMemberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
			this.gridLinesLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
			this.sheetTextLayerLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.sheetTextMemberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
			this.sheetTextLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
			this.comboBoxEntityPicker1 = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
			this.outputContainerControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.runButton = new System.Windows.Forms.Button();
			this.outputLogText = new System.Windows.Forms.RichTextBox();
			this.explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.independentZHelpProvider1 = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
			this.layerVisibilityProvider = new Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider(this.components);
			this.ButtonPanel.SuspendLayout();
			this.graphContainerControl.SuspendLayout();
			this.labelingOptionsControl.SuspendLayout();
			this.stationLocationGroupBox.SuspendLayout();
			this.graphLayerContainerControl.SuspendLayout();
			this.optionsContainerControl.SuspendLayout();
			this.outputContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// Ok
			// 
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.Click += new System.EventHandler(this.OnOkClick);
			// 
			// graphContainerControl
			// 
			this.graphContainerControl.Controls.Add(this.graphTypeLabel);
			this.graphContainerControl.Controls.Add(this.graphTypeComboBox);
			this.graphContainerControl.Controls.Add(this.alignmentLabel);
			this.graphContainerControl.Controls.Add(this.alignmentComboBoxEntityPicker);
			resources.ApplyResources(this.graphContainerControl, "graphContainerControl");
			this.graphContainerControl.Name = "graphContainerControl";
			// 
			// graphTypeLabel
			// 
			resources.ApplyResources(this.graphTypeLabel, "graphTypeLabel");
			this.graphTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.graphTypeLabel.Name = "graphTypeLabel";
			this.independentZHelpProvider1.SetShowHelp(this.graphTypeLabel, ((bool)(resources.GetObject("graphTypeLabel.ShowHelp"))));
			// 
			// graphTypeComboBox
			// 
			resources.ApplyResources(this.graphTypeComboBox, "graphTypeComboBox");
			this.graphTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.graphTypeComboBox.FormattingEnabled = true;
			this.graphTypeComboBox.Name = "graphTypeComboBox";
			this.graphTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnGraphTypeChanged);
			// 
			// alignmentLabel
			// 
			resources.ApplyResources(this.alignmentLabel, "alignmentLabel");
			this.alignmentLabel.BackColor = System.Drawing.Color.Transparent;
			this.alignmentLabel.Name = "alignmentLabel";
			this.independentZHelpProvider1.SetShowHelp(this.alignmentLabel, ((bool)(resources.GetObject("alignmentLabel.ShowHelp"))));
			// 
			// alignmentComboBoxEntityPicker
			// 
			this.alignmentComboBoxEntityPicker.AllowNone = false;
			resources.ApplyResources(this.alignmentComboBoxEntityPicker, "alignmentComboBoxEntityPicker");
			this.alignmentComboBoxEntityPicker.BackColor = System.Drawing.Color.Transparent;
			this.alignmentComboBoxEntityPicker.Name = "alignmentComboBoxEntityPicker";
			this.alignmentComboBoxEntityPicker.SelectOnAdd = true;
			this.alignmentComboBoxEntityPicker.StatusProvider = null;
			this.alignmentComboBoxEntityPicker.UseSelectionEngine = true;
			// 
			// labelingOptionsControl
			// 
			this.labelingOptionsControl.Controls.Add(this.stationLabel);
			this.labelingOptionsControl.Controls.Add(this.stationDistanceEdit);
			this.labelingOptionsControl.Controls.Add(this.stationLocationGroupBox);
			this.labelingOptionsControl.Controls.Add(this.verticalAxisScaleLabel);
			this.labelingOptionsControl.Controls.Add(this.verticalAxisScaleNumericEdit);
			this.labelingOptionsControl.Controls.Add(this.horizontalAxisScaleLabel);
			this.labelingOptionsControl.Controls.Add(this.horizontalAxisScaleNumericEdit);
			resources.ApplyResources(this.labelingOptionsControl, "labelingOptionsControl");
			this.labelingOptionsControl.Name = "labelingOptionsControl";
			// 
			// stationLabel
			// 
			resources.ApplyResources(this.stationLabel, "stationLabel");
			this.stationLabel.BackColor = System.Drawing.Color.Transparent;
			this.stationLabel.Name = "stationLabel";
			// 
			// stationDistanceEdit
			// 
			resources.ApplyResources(this.stationDistanceEdit, "stationDistanceEdit");
			this.stationDistanceEdit.BackColor = System.Drawing.Color.Transparent;
			this.stationDistanceEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
			this.stationDistanceEdit.DistanceMin = 0D;
			this.stationDistanceEdit.Name = "stationDistanceEdit";
			this.stationDistanceEdit.ShowCircleCursor = false;
			this.stationDistanceEdit.StatusProvider = this.errorProvider;
			this.stationDistanceEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnDistanceEditValueChanged);
			// 
			// stationLocationGroupBox
			// 
			resources.ApplyResources(this.stationLocationGroupBox, "stationLocationGroupBox");
			this.stationLocationGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.stationLocationGroupBox.Controls.Add(this.stationLocationBelowRadioButton);
			this.stationLocationGroupBox.Controls.Add(this.stationLocationAboveRadioButton);
			this.stationLocationGroupBox.Name = "stationLocationGroupBox";
			this.stationLocationGroupBox.TabStop = false;
			// 
			// stationLocationBelowRadioButton
			// 
			resources.ApplyResources(this.stationLocationBelowRadioButton, "stationLocationBelowRadioButton");
			this.stationLocationBelowRadioButton.Name = "stationLocationBelowRadioButton";
			this.stationLocationBelowRadioButton.UseVisualStyleBackColor = true;
			// 
			// stationLocationAboveRadioButton
			// 
			resources.ApplyResources(this.stationLocationAboveRadioButton, "stationLocationAboveRadioButton");
			this.stationLocationAboveRadioButton.Name = "stationLocationAboveRadioButton";
			this.stationLocationAboveRadioButton.TabStop = true;
			this.stationLocationAboveRadioButton.UseVisualStyleBackColor = true;
			// 
			// verticalAxisScaleLabel
			// 
			resources.ApplyResources(this.verticalAxisScaleLabel, "verticalAxisScaleLabel");
			this.verticalAxisScaleLabel.BackColor = System.Drawing.Color.Transparent;
			this.verticalAxisScaleLabel.Name = "verticalAxisScaleLabel";
			this.independentZHelpProvider1.SetShowHelp(this.verticalAxisScaleLabel, ((bool)(resources.GetObject("verticalAxisScaleLabel.ShowHelp"))));
			// 
			// verticalAxisScaleNumericEdit
			// 
			this.verticalAxisScaleNumericEdit.AllowEmptyString = true;
			this.verticalAxisScaleNumericEdit.AlternateText = "";
			this.verticalAxisScaleNumericEdit.AlternateValue = 0D;
			resources.ApplyResources(this.verticalAxisScaleNumericEdit, "verticalAxisScaleNumericEdit");
			this.verticalAxisScaleNumericEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.Numeric;
			this.verticalAxisScaleNumericEdit.MaxValue = 0D;
			this.verticalAxisScaleNumericEdit.MinValue = 0D;
			this.verticalAxisScaleNumericEdit.Name = "verticalAxisScaleNumericEdit";
			this.verticalAxisScaleNumericEdit.NumberOfDecimals = 3;
			this.verticalAxisScaleNumericEdit.ShowAlternateText = false;
			this.independentZHelpProvider1.SetShowHelp(this.verticalAxisScaleNumericEdit, ((bool)(resources.GetObject("verticalAxisScaleNumericEdit.ShowHelp"))));
			this.verticalAxisScaleNumericEdit.ShowTrailingZeros = true;
			this.verticalAxisScaleNumericEdit.StatusProvider = null;
			this.verticalAxisScaleNumericEdit.StatusWarningMessage = "";
			this.verticalAxisScaleNumericEdit.UseEqualToComparision = true;
			// 
			// horizontalAxisScaleLabel
			// 
			resources.ApplyResources(this.horizontalAxisScaleLabel, "horizontalAxisScaleLabel");
			this.horizontalAxisScaleLabel.BackColor = System.Drawing.Color.Transparent;
			this.horizontalAxisScaleLabel.Name = "horizontalAxisScaleLabel";
			this.independentZHelpProvider1.SetShowHelp(this.horizontalAxisScaleLabel, ((bool)(resources.GetObject("horizontalAxisScaleLabel.ShowHelp"))));
			// 
			// horizontalAxisScaleNumericEdit
			// 
			this.horizontalAxisScaleNumericEdit.AllowEmptyString = true;
			this.horizontalAxisScaleNumericEdit.AlternateText = "";
			this.horizontalAxisScaleNumericEdit.AlternateValue = 0D;
			resources.ApplyResources(this.horizontalAxisScaleNumericEdit, "horizontalAxisScaleNumericEdit");
			this.horizontalAxisScaleNumericEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.Numeric;
			this.horizontalAxisScaleNumericEdit.MaxValue = 0D;
			this.horizontalAxisScaleNumericEdit.MinValue = 0D;
			this.horizontalAxisScaleNumericEdit.Name = "horizontalAxisScaleNumericEdit";
			this.horizontalAxisScaleNumericEdit.NumberOfDecimals = 3;
			this.horizontalAxisScaleNumericEdit.ShowAlternateText = false;
			this.independentZHelpProvider1.SetShowHelp(this.horizontalAxisScaleNumericEdit, ((bool)(resources.GetObject("horizontalAxisScaleNumericEdit.ShowHelp"))));
			this.horizontalAxisScaleNumericEdit.ShowTrailingZeros = true;
			this.horizontalAxisScaleNumericEdit.StatusProvider = null;
			this.horizontalAxisScaleNumericEdit.StatusWarningMessage = "";
			this.horizontalAxisScaleNumericEdit.UseEqualToComparision = true;
			// 
			// graphLayerContainerControl
			// 
			this.graphLayerContainerControl.Controls.Add(this.make3DLinesRadioButton);
			this.graphLayerContainerControl.Controls.Add(this.useGraphLayerRadioButton);
			this.graphLayerContainerControl.Controls.Add(this.graphLayerPicker);
			this.graphLayerContainerControl.Controls.Add(this.graphLayerLabel);
			resources.ApplyResources(this.graphLayerContainerControl, "graphLayerContainerControl");
			this.graphLayerContainerControl.Name = "graphLayerContainerControl";
			// 
			// make3DLinesRadioButton
			// 
			resources.ApplyResources(this.make3DLinesRadioButton, "make3DLinesRadioButton");
			this.make3DLinesRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.make3DLinesRadioButton.Name = "make3DLinesRadioButton";
			this.independentZHelpProvider1.SetShowHelp(this.make3DLinesRadioButton, ((bool)(resources.GetObject("make3DLinesRadioButton.ShowHelp"))));
			this.make3DLinesRadioButton.TabStop = true;
			this.make3DLinesRadioButton.UseVisualStyleBackColor = false;
			this.make3DLinesRadioButton.CheckedChanged += new System.EventHandler(this.OnGraphLayerOptionChanged);
			// 
			// useGraphLayerRadioButton
			// 
			resources.ApplyResources(this.useGraphLayerRadioButton, "useGraphLayerRadioButton");
			this.useGraphLayerRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.useGraphLayerRadioButton.Name = "useGraphLayerRadioButton";
			this.independentZHelpProvider1.SetShowHelp(this.useGraphLayerRadioButton, ((bool)(resources.GetObject("useGraphLayerRadioButton.ShowHelp"))));
			this.useGraphLayerRadioButton.TabStop = true;
			this.useGraphLayerRadioButton.UseVisualStyleBackColor = false;
			this.useGraphLayerRadioButton.CheckedChanged += new System.EventHandler(this.OnGraphLayerOptionChanged);
			// 
			// graphLayerPicker
			// 
			resources.ApplyResources(this.graphLayerPicker, "graphLayerPicker");
			this.graphLayerPicker.BackColor = System.Drawing.Color.Transparent;
			this.layerVisibilityProvider.SetLayerVisibilityProvider(this.graphLayerPicker, this.layerVisibilityProvider);
			this.graphLayerPicker.Name = "graphLayerPicker";
			this.graphLayerPicker.StatusProvider = this.errorProvider;
			this.graphLayerPicker.UseUndoMarkers = true;
			// 
			// graphLayerLabel
			// 
			resources.ApplyResources(this.graphLayerLabel, "graphLayerLabel");
			this.graphLayerLabel.BackColor = System.Drawing.Color.Transparent;
			this.graphLayerLabel.Name = "graphLayerLabel";
			// 
			// optionsContainerControl
			// 
			this.optionsContainerControl.Controls.Add(this.useLayersRadioButton);
			this.optionsContainerControl.Controls.Add(this.useSelectionRadioButton);
			this.optionsContainerControl.Controls.Add(this.useSelectedLinesRadioButton);
			this.optionsContainerControl.Controls.Add(this.lineLayerLabel);
			this.optionsContainerControl.Controls.Add(this.crossSectionLinesMemberSelection);
			this.optionsContainerControl.Controls.Add(this.linesLayerPicker);
			this.optionsContainerControl.Controls.Add(this.gridTextLayerLabel);
			this.optionsContainerControl.Controls.Add(this.gridTextMemberSelection);
			this.optionsContainerControl.Controls.Add(this.gridTextLayerPicker);
			this.optionsContainerControl.Controls.Add(this.gridLinesLayerLabel);
			this.optionsContainerControl.Controls.Add(this.gridLinesMemberSelection);
			this.optionsContainerControl.Controls.Add(this.gridLinesLayerPicker);
			this.optionsContainerControl.Controls.Add(this.sheetTextLayerLabel);
			this.optionsContainerControl.Controls.Add(this.label3);
			this.optionsContainerControl.Controls.Add(this.sheetTextMemberSelection);
			this.optionsContainerControl.Controls.Add(this.sheetTextLayerPicker);
			this.optionsContainerControl.Controls.Add(this.comboBoxEntityPicker1);
			resources.ApplyResources(this.optionsContainerControl, "optionsContainerControl");
			this.optionsContainerControl.Name = "optionsContainerControl";
			// 
			// useLayersRadioButton
			// 
			resources.ApplyResources(this.useLayersRadioButton, "useLayersRadioButton");
			this.useLayersRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.useLayersRadioButton.Name = "useLayersRadioButton";
			this.useLayersRadioButton.TabStop = true;
			this.useLayersRadioButton.UseVisualStyleBackColor = false;
			this.useLayersRadioButton.CheckedChanged += new System.EventHandler(this.OnUseLayersCheckedChanged);
			// 
			// useSelectionRadioButton
			// 
			resources.ApplyResources(this.useSelectionRadioButton, "useSelectionRadioButton");
			this.useSelectionRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.useSelectionRadioButton.Name = "useSelectionRadioButton";
			this.independentZHelpProvider1.SetShowHelp(this.useSelectionRadioButton, ((bool)(resources.GetObject("useSelectionRadioButton.ShowHelp"))));
			this.useSelectionRadioButton.UseVisualStyleBackColor = false;
			this.useSelectionRadioButton.CheckedChanged += new System.EventHandler(this.OnUseSelectionCheckedChanged);
			// 
			// useSelectedLinesRadioButton
			// 
			resources.ApplyResources(this.useSelectedLinesRadioButton, "useSelectedLinesRadioButton");
			this.useSelectedLinesRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.useSelectedLinesRadioButton.Name = "useSelectedLinesRadioButton";
			this.independentZHelpProvider1.SetShowHelp(this.useSelectedLinesRadioButton, ((bool)(resources.GetObject("useSelectedLinesRadioButton.ShowHelp"))));
			this.useSelectedLinesRadioButton.UseVisualStyleBackColor = false;
			// 
			// lineLayerLabel
			// 
			resources.ApplyResources(this.lineLayerLabel, "lineLayerLabel");
			this.lineLayerLabel.BackColor = System.Drawing.Color.Transparent;
			this.lineLayerLabel.Name = "lineLayerLabel";
			// 
			// crossSectionLinesMemberSelection
			// 
			resources.ApplyResources(this.crossSectionLinesMemberSelection, "crossSectionLinesMemberSelection");
			this.crossSectionLinesMemberSelection.BackColor = System.Drawing.Color.Transparent;
			this.crossSectionLinesMemberSelection.Name = "crossSectionLinesMemberSelection";
			this.crossSectionLinesMemberSelection.PrePopulate = false;
			this.crossSectionLinesMemberSelection.ProcessGlobalSelectionChanges = false;
			this.crossSectionLinesMemberSelection.StatusProvider = null;
			this.crossSectionLinesMemberSelection.UseLocalSelection = true;
			this.crossSectionLinesMemberSelection.Enter += new System.EventHandler(this.MemberSelect_Enter);
			// 
			// linesLayerPicker
			// 
			resources.ApplyResources(this.linesLayerPicker, "linesLayerPicker");
			this.linesLayerPicker.BackColor = System.Drawing.Color.Transparent;
			this.layerVisibilityProvider.SetLayerVisibilityProvider(this.linesLayerPicker, this.layerVisibilityProvider);
			this.linesLayerPicker.Name = "linesLayerPicker";
			this.independentZHelpProvider1.SetShowHelp(this.linesLayerPicker, ((bool)(resources.GetObject("linesLayerPicker.ShowHelp"))));
			this.linesLayerPicker.StatusProvider = this.errorProvider;
			this.linesLayerPicker.UseUndoMarkers = true;
			this.linesLayerPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnLinesLayerPickerChanged);
			// 
			// gridTextLayerLabel
			// 
			resources.ApplyResources(this.gridTextLayerLabel, "gridTextLayerLabel");
			this.gridTextLayerLabel.BackColor = System.Drawing.Color.Transparent;
			this.gridTextLayerLabel.Name = "gridTextLayerLabel";
			// 
			// gridTextMemberSelection
			// 
			resources.ApplyResources(this.gridTextMemberSelection, "gridTextMemberSelection");
			this.gridTextMemberSelection.BackColor = System.Drawing.Color.Transparent;
			this.gridTextMemberSelection.Name = "gridTextMemberSelection";
			this.gridTextMemberSelection.PrePopulate = false;
			this.gridTextMemberSelection.ProcessGlobalSelectionChanges = false;
			this.gridTextMemberSelection.StatusProvider = null;
			this.gridTextMemberSelection.UseLocalSelection = true;
			this.gridTextMemberSelection.Enter += new System.EventHandler(this.MemberSelect_Enter);
			// 
			// gridTextLayerPicker
			// 
			resources.ApplyResources(this.gridTextLayerPicker, "gridTextLayerPicker");
			this.gridTextLayerPicker.BackColor = System.Drawing.Color.Transparent;
			this.layerVisibilityProvider.SetLayerVisibilityProvider(this.gridTextLayerPicker, this.layerVisibilityProvider);
			this.gridTextLayerPicker.Name = "gridTextLayerPicker";
			this.independentZHelpProvider1.SetShowHelp(this.gridTextLayerPicker, ((bool)(resources.GetObject("gridTextLayerPicker.ShowHelp"))));
			this.gridTextLayerPicker.StatusProvider = this.errorProvider;
			this.gridTextLayerPicker.UseUndoMarkers = true;
			this.gridTextLayerPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnGridTextLayerPickerChanged);
			// 
			// gridLinesLayerLabel
			// 
			resources.ApplyResources(this.gridLinesLayerLabel, "gridLinesLayerLabel");
			this.gridLinesLayerLabel.BackColor = System.Drawing.Color.Transparent;
			this.gridLinesLayerLabel.Name = "gridLinesLayerLabel";
			// 
			// gridLinesMemberSelection
			// 
			resources.ApplyResources(this.gridLinesMemberSelection, "gridLinesMemberSelection");
			this.gridLinesMemberSelection.BackColor = System.Drawing.Color.Transparent;
			this.gridLinesMemberSelection.Name = "gridLinesMemberSelection";
			this.gridLinesMemberSelection.PrePopulate = false;
			this.gridLinesMemberSelection.ProcessGlobalSelectionChanges = false;
			this.gridLinesMemberSelection.StatusProvider = null;
			this.gridLinesMemberSelection.UseLocalSelection = true;
			this.gridLinesMemberSelection.Enter += new System.EventHandler(this.MemberSelect_Enter);
			// 
			// gridLinesLayerPicker
			// 
			resources.ApplyResources(this.gridLinesLayerPicker, "gridLinesLayerPicker");
			this.gridLinesLayerPicker.BackColor = System.Drawing.Color.Transparent;
			this.layerVisibilityProvider.SetLayerVisibilityProvider(this.gridLinesLayerPicker, this.layerVisibilityProvider);
			this.gridLinesLayerPicker.Name = "gridLinesLayerPicker";
			this.independentZHelpProvider1.SetShowHelp(this.gridLinesLayerPicker, ((bool)(resources.GetObject("gridLinesLayerPicker.ShowHelp"))));
			this.gridLinesLayerPicker.StatusProvider = this.errorProvider;
			this.gridLinesLayerPicker.UseUndoMarkers = true;
			this.gridLinesLayerPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnGridLinesLayerPickerChanged);
			// 
			// sheetTextLayerLabel
			// 
			resources.ApplyResources(this.sheetTextLayerLabel, "sheetTextLayerLabel");
			this.sheetTextLayerLabel.BackColor = System.Drawing.Color.Transparent;
			this.sheetTextLayerLabel.Name = "sheetTextLayerLabel";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			this.independentZHelpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			// 
			// sheetTextMemberSelection
			// 
			resources.ApplyResources(this.sheetTextMemberSelection, "sheetTextMemberSelection");
			this.sheetTextMemberSelection.BackColor = System.Drawing.Color.Transparent;
			this.sheetTextMemberSelection.Name = "sheetTextMemberSelection";
			this.sheetTextMemberSelection.PrePopulate = false;
			this.sheetTextMemberSelection.ProcessGlobalSelectionChanges = false;
			this.sheetTextMemberSelection.StatusProvider = null;
			this.sheetTextMemberSelection.UseLocalSelection = true;
			this.sheetTextMemberSelection.Enter += new System.EventHandler(this.MemberSelect_Enter);
			// 
			// sheetTextLayerPicker
			// 
			resources.ApplyResources(this.sheetTextLayerPicker, "sheetTextLayerPicker");
			this.sheetTextLayerPicker.BackColor = System.Drawing.Color.Transparent;
			this.layerVisibilityProvider.SetLayerVisibilityProvider(this.sheetTextLayerPicker, this.layerVisibilityProvider);
			this.sheetTextLayerPicker.Name = "sheetTextLayerPicker";
			this.independentZHelpProvider1.SetShowHelp(this.sheetTextLayerPicker, ((bool)(resources.GetObject("sheetTextLayerPicker.ShowHelp"))));
			this.sheetTextLayerPicker.StatusProvider = this.errorProvider;
			this.sheetTextLayerPicker.UseUndoMarkers = true;
			// 
			// comboBoxEntityPicker1
			// 
			this.comboBoxEntityPicker1.AllowNone = false;
			resources.ApplyResources(this.comboBoxEntityPicker1, "comboBoxEntityPicker1");
			this.comboBoxEntityPicker1.BackColor = System.Drawing.Color.Transparent;
			this.comboBoxEntityPicker1.Name = "comboBoxEntityPicker1";
			this.comboBoxEntityPicker1.SelectOnAdd = true;
			this.comboBoxEntityPicker1.StatusProvider = null;
			this.comboBoxEntityPicker1.UseSelectionEngine = true;
			// 
			// outputContainerControl
			// 
			this.outputContainerControl.Controls.Add(this.runButton);
			this.outputContainerControl.Controls.Add(this.outputLogText);
			resources.ApplyResources(this.outputContainerControl, "outputContainerControl");
			this.outputContainerControl.Name = "outputContainerControl";
			// 
			// runButton
			// 
			resources.ApplyResources(this.runButton, "runButton");
			this.runButton.Name = "runButton";
			this.runButton.UseVisualStyleBackColor = true;
			this.runButton.Click += new System.EventHandler(this.OnRunButton);
			// 
			// outputLogText
			// 
			resources.ApplyResources(this.outputLogText, "outputLogText");
			this.outputLogText.BackColor = System.Drawing.SystemColors.Control;
			this.outputLogText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.outputLogText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.outputLogText.Name = "outputLogText";
			this.outputLogText.ReadOnly = true;
			this.independentZHelpProvider1.SetShowHelp(this.outputLogText, ((bool)(resources.GetObject("outputLogText.ShowHelp"))));
			this.outputLogText.TabStop = false;
			// 
			// explorerBar
			// 
			this.explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			this.explorerBar.AnimationEnabled = false;
			appearance.Cursor = System.Windows.Forms.Cursors.Default;
			this.explorerBar.Appearance = appearance;
			this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.explorerBar.Controls.Add(this.graphContainerControl);
			this.explorerBar.Controls.Add(this.labelingOptionsControl);
			this.explorerBar.Controls.Add(this.optionsContainerControl);
			this.explorerBar.Controls.Add(this.outputContainerControl);
			this.explorerBar.Controls.Add(this.graphLayerContainerControl);
			resources.ApplyResources(this.explorerBar, "explorerBar");
			graphExplorerBarGroup.Container = this.graphContainerControl;
			graphExplorerBarGroup.Settings.ContainerHeight = 83;
			graphExplorerBarGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(graphExplorerBarGroup, "graphExplorerBarGroup");
			graphExplorerBarGroup.ForceApplyResources = "";
			labelingOptionsExplorerBarGroup.Container = this.labelingOptionsControl;
			labelingOptionsExplorerBarGroup.Settings.ContainerHeight = 84;
			labelingOptionsExplorerBarGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(labelingOptionsExplorerBarGroup, "labelingOptionsExplorerBarGroup");
			labelingOptionsExplorerBarGroup.ForceApplyResources = "";
			graphLayerExplorerBarGroup.Container = this.graphLayerContainerControl;
			graphLayerExplorerBarGroup.Settings.ContainerHeight = 86;
			resources.ApplyResources(graphLayerExplorerBarGroup, "graphLayerExplorerBarGroup");
			graphLayerExplorerBarGroup.ForceApplyResources = "";
			optionsExplorerBarGroup.Container = this.optionsContainerControl;
			optionsExplorerBarGroup.Settings.ContainerHeight = 85;
			optionsExplorerBarGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(optionsExplorerBarGroup, "optionsExplorerBarGroup");
			optionsExplorerBarGroup.ForceApplyResources = "";
			outputExplorerBarGroup.Container = this.outputContainerControl;
			outputExplorerBarGroup.Settings.ContainerHeight = 87;
			resources.ApplyResources(outputExplorerBarGroup, "outputExplorerBarGroup");
			outputExplorerBarGroup.ForceApplyResources = "";
			this.explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
				graphExplorerBarGroup,
				labelingOptionsExplorerBarGroup,
				graphLayerExplorerBarGroup,
				optionsExplorerBarGroup,
				outputExplorerBarGroup});
			this.explorerBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.explorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			this.explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.explorerBar.GroupSpacing = 4;
			this.explorerBar.Margins.Bottom = 4;
			this.explorerBar.Margins.Left = 4;
			this.explorerBar.Margins.Right = 4;
			this.explorerBar.Margins.Top = 4;
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.SettingsKey = "CreateXSectionCadDrawingsUI_ExplorerBar";
			this.explorerBar.ShowDefaultContextMenu = false;
			this.independentZHelpProvider1.SetShowHelp(this.explorerBar, ((bool)(resources.GetObject("explorerBar.ShowHelp"))));
			this.explorerBar.TabStop = false;
			this.explorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.OnGroupCollapsing);
			// 
			// independentZHelpProvider1
			// 
			resources.ApplyResources(this.independentZHelpProvider1, "independentZHelpProvider1");
			this.independentZHelpProvider1.Tag = "";
			// 
			// CreateXSectionCadDrawingsUI
			// 
			this.AcceptButton = this.Ok;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.Cancel;
			this.Controls.Add(this.explorerBar);
			this.Name = "CreateXSectionCadDrawingsUI";
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.Controls.SetChildIndex(this.explorerBar, 0);
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.graphContainerControl.ResumeLayout(false);
			this.graphContainerControl.PerformLayout();
			this.labelingOptionsControl.ResumeLayout(false);
			this.labelingOptionsControl.PerformLayout();
			this.stationLocationGroupBox.ResumeLayout(false);
			this.stationLocationGroupBox.PerformLayout();
			this.graphLayerContainerControl.ResumeLayout(false);
			this.graphLayerContainerControl.PerformLayout();
			this.optionsContainerControl.ResumeLayout(false);
			this.optionsContainerControl.PerformLayout();
			this.outputContainerControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Fills the graph type list with the three resource strings whose keys end in 0, 1 and 2,
		/// then selects Style. Any Style of 3 or more falls back to 0: a saved value of 5 shows the
		/// first entry.
		/// </summary>
		private void FillGraphTypes(int Style)
		{
			graphTypeComboBox.Items.Clear();
			string Prefix = "Takeoff.Reports.XSectionGraphType_";
			for (int Index = 0; Index < 3; Index++)
			{
				graphTypeComboBox.Items.Add(AssemblyContext.GetResourceString(Prefix + Index.ToString(), true));
			}
			if (Style >= 3)
			{
				Style = 0;
			}
			graphTypeComboBox.SelectedIndex = Style;
		}

		/// <summary>
		/// Builds every graph as one undoable step. The graphics caches of the cross section view
		/// and the container are paused while members are added. Dispose runs whether or not Commit
		/// was reached. The end mark, dirty marking and cache resume follow only after a normal
		/// return.
		/// </summary>
		private void T3_BuildXS()
		{
			ITransactionControl TR = ProjectC.TransactionManager;
			// The alignment picker holds ProfileView entities only, so this cast gives the profile
			// from which the cross section view is made.
			CrossSectionView XSV = (alignmentComboBoxEntityPicker.SelectedEntity() as ProfileView).Create_XS_View();

			XSV.PauseGraphicsCache(true);
			TR.AddBeginMark(CommandGranularity.Move, Command.Caption);
			TransactMethodCall TMC = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)TR);
			try
			{
				T4_DoXS();
				TMC.Commit();
			}
			finally
			{
				TMC.Dispose();
			}
			TR.AddEndMark(CommandGranularity.Move);
			// Marks every cross section dirty after the commit, so they redraw with the new graph
			// entities once the cache resumes.
			XSV.MarkAllCrossSectionsDirty(null, false);
			XSV.PauseGraphicsCache(false);
		}

		/// <summary>
		/// Feeds XS and computes graphs. In selection mode, one graph is built from the four member
		/// lists. Otherwise members are gathered by layer, grouped by their member container, and
		/// one graph is built per group. Settings taken from the controls are reapplied after each
		/// Reset.
		/// </summary>
		private void T4_DoXS()
		{
			ViewContainerBase VCB = (ViewContainerBase)ProjectC.GetMemberContainer(MandatoryContainers.XSections);
			LayerCollection LC;

			VCB.PauseGraphicsCache(true);
			LC = (LayerCollection)ProjectC.GetMemberContainer(MandatoryContainers.Layers);
			// Applies to every graph in this run because it is set before any Reset call.
			XS.Graph.Make3DLines = make3DLinesRadioButton.Checked;

			// Selection mode: ValidateData has already required each of the four lists to be
			// non-empty, so all item kinds are present.
			if (useSelectionRadioButton.Checked)
			{
				XS.Reset();
				XS.Graph.Type = (ChartType)graphTypeComboBox.SelectedIndex;
				XS.Graph.Alignment = alignmentComboBoxEntityPicker.SelectedEntity();
				XS.Graph.Layer = graphLayerPicker.SelectedSerialNumber();
				XS.Graph.LabelDistance = stationDistanceEdit.Distance;
				XS.Graph.BelowAbove = stationLocationBelowRadioButton.Checked;
				XS.Graph.VerticalScale = (double)verticalAxisScaleNumericEdit.Value;
				XS.Graph.HorizontalScale = (double)horizontalAxisScaleNumericEdit.Value;

				foreach (ISnapIn SI in crossSectionLinesMemberSelection)
				{
					XS.Add(new XLine(SI));
				}
				foreach (ISnapIn SI in gridTextMemberSelection)
				{
					XS.Add(new XText(SI, GraphItemType.gtGridText));
				}
				foreach (ISnapIn SI in gridLinesMemberSelection)
				{
					XS.Add(new XGrid(SI));
				}
				foreach (ISnapIn SI in sheetTextMemberSelection)
				{
					XS.Add(new XText(SI, GraphItemType.gtSheetText));
				}
				XS.Compute();
				LogReport(LC);
			}
			else
			{
				// Layer mode and selected-lines mode share this branch; the only difference is
				// where the lines come from.
				IMemberManagement originalSite;
				uint LN, TN, GN, SN;

				LN = linesLayerPicker.SelectedSerialNumber();
				if (useSelectedLinesRadioButton.Checked)
				{
					LN = 0;		// Lines come from the selection instead of a layer
				}
				TN = gridTextLayerPicker.SelectedSerialNumber();
				GN = gridLinesLayerPicker.SelectedSerialNumber();
				SN = sheetTextLayerPicker.SelectedSerialNumber();
				// Keyed by serial number, so a member found both by layer and in the line
				// selection is added once.
				Dictionary<uint, ISnapIn> SIs = new Dictionary<uint, ISnapIn>();
				IMemberManagement IMM = VCB;
				// A sheet selected in the sheet picker narrows the search to that sheet's members.
				// With no sheet, or an entity that is not an ISheetSortOrder, the whole cross
				// section container is searched.
				ISnapIn ISI = comboBoxEntityPicker1.SelectedEntity();
				if (ISI != null && ISI is ISheetSortOrder)
				{
					IMM = ISI as  IMemberManagement;
				}
				AddMembers(IMM, SIs, LN, TN, GN, SN);

				// Selected lines are merged after the layer scan; entries already collected keep
				// their place.
				if (useSelectedLinesRadioButton.Checked)
				{
					foreach (ISnapIn SI in crossSectionLinesMemberSelection)
					{
						if (!SIs.ContainsKey(SI.SerialNumber))
							SIs.Add(SI.SerialNumber, SI);
					}
				}
				// Groups members by the container returned from GetMemberManagement, so each
				// container gets its own graph and log entry. The out site value is not used.
				foreach (var Grp in SIs.Values.Cast<ISnapIn>().GroupBy(qq => qq.GetMemberManagement(out originalSite)))
				{
					XS.Reset();
					XS.Graph.Type = (ChartType)graphTypeComboBox.SelectedIndex;
					XS.Graph.Alignment = alignmentComboBoxEntityPicker.SelectedEntity();
					XS.Graph.Layer = graphLayerPicker.SelectedSerialNumber();
					XS.Graph.LabelDistance = stationDistanceEdit.Distance;
					XS.Graph.BelowAbove = stationLocationBelowRadioButton.Checked;
					XS.Graph.VerticalScale = (double)verticalAxisScaleNumericEdit.Value;
					XS.Graph.HorizontalScale = (double)horizontalAxisScaleNumericEdit.Value;

					// Classifies each member by its layer: grid text, then grid, then sheet text.
					// Anything else, including every selected line, becomes a line item.
					// ValidateData keeps these three layers distinct, so the check order does not
					// decide between them.
					foreach (var ZI in Grp)
					{
						if (ZI is  IViewMember VM)
						{
							if (VM.Layer == TN)
							{
								XS.Add(new XText(ZI, GraphItemType.gtGridText));
							}
							else if (VM.Layer == GN)
							{
								XS.Add(new XGrid(ZI));
							}
							else if (VM.Layer == SN)
							{
								XS.Add(new XText(ZI, GraphItemType.gtSheetText));
							}
							else
							{
								XS.Add(new XLine(ZI));
							}
						}
					}
					XS.Compute();
					LogReport(LC);
				}
			}
			VCB.PauseGraphicsCache(false);
		}

		/// <summary>
		/// Walks a container recursively and collects view members whose layer matches any of the
		/// four serials. The first match wins, and the dictionary blocks duplicates. Nested
		/// containers are entered unless they are view sites, so a view site can still be collected
		/// by its own layer while its contents are not scanned.
		/// </summary>
		private void AddMembers(IMemberManagement XSN, Dictionary<uint, ISnapIn> SIs, uint LN, uint TN, uint GN, uint SN)
		{
			foreach (ISnapIn MI in XSN)
			{
				if (MI is IMemberManagement IMMPA)
				{
					if (!(MI is IViewSite))
					{
						AddMembers(IMMPA, SIs, LN, TN, GN, SN);
					}
				}

				if (MI is IViewMember IVM)
				{
					if (!SIs.ContainsKey(MI.SerialNumber))
					{
						if (IVM.Layer == LN)
						{
							SIs.Add(MI.SerialNumber, MI);
						}
						else if (IVM.Layer == TN)
						{
							SIs.Add(MI.SerialNumber, MI);
						}
						else if (IVM.Layer == GN)
						{
							SIs.Add(MI.SerialNumber, MI);
						}
						else if (IVM.Layer == SN)
						{
							SIs.Add(MI.SerialNumber, MI);
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends one report per Compute call. The header line gives the created count and the
		/// graph layer's name. When XS.Error is set, a line follows for each nonzero status count,
		/// and a closing prompt asks the user to adjust and run again.
		/// </summary>
		private void LogReport(LayerCollection LC)
		{
			Brimeto.Vce.Core.Components.Layer L = (Brimeto.Vce.Core.Components.Layer)LC[XS.Graph.Layer];
			string log;

			log = string.Format(AssemblyContext.GetResourceString("Takeoff.Reports.GraphReport", true), XS.Created, L.Name);
			// Any successful graph enables Run, and it stays enabled through later failing groups
			// in the same run.
			if (0 < XS.Created)
			{
				runButton.Enabled = true;
			}
			log += Environment.NewLine;
			if (XS.Error)
			{
				// Tracks whether a detail line was already written, so separators appear only
				// between details. For example, with graph status 2, text 0 and unknown 3 against
				// 1 created, the output is the graph line, then the unknown line, then the
				// exceeds-created note.
				bool Include = false;

				if (0 < XS.Status(XStatusCode.csGraph))
				{
					log += Environment.NewLine + string.Format(AssemblyContext.GetResourceString("Takeoff.Reports.CreatedGraph", true), XS.Status(XStatusCode.csGraph));
					Include = true;
				}
				if (0 < XS.Status(XStatusCode.csText))
				{
					if (Include)
						log += Environment.NewLine;
					log += string.Format(AssemblyContext.GetResourceString("Takeoff.Reports.CreateStation", true), XS.Status(XStatusCode.csText));
					Include = true;
				}
				int UnknownCount = XS.Status(XStatusCode.csUnknown);
				if (0 < UnknownCount)
				{
					if (Include)
						log += Environment.NewLine;
					log += string.Format(AssemblyContext.GetResourceString("Takeoff.Reports.CreateUnknown", true), UnknownCount);
					if (UnknownCount > XS.Created)
					{
						log += Environment.NewLine + AssemblyContext.GetResourceString("Takeoff.Reports.UnknownExceedsCreated", true);
					}
					Include = true;
				}
				int SheetGridCount = XS.Status(XStatusCode.csSheetGrid);
				if (0 < SheetGridCount)
				{
					if (Include)
						log += Environment.NewLine;
					log += string.Format(AssemblyContext.GetResourceString("Takeoff.Reports.TotalSheetText", true), SheetGridCount);
					if (SheetGridCount > XS.Created)
					{
						log += Environment.NewLine + AssemblyContext.GetResourceString("Takeoff.Reports.SheetTextExceedsCreated", true);
					}
					Include = true;
				}
				if (0 < XS.Status(XStatusCode.csSheetText))
				{
					if (Include)
						log += Environment.NewLine;
					log += string.Format(AssemblyContext.GetResourceString("Takeoff.Reports.CreateSheetText", true), XS.Status(XStatusCode.csSheetText));
					Include = true;
				}
				if (0 < XS.Status(XStatusCode.csSheetLines))
				{
					if (Include)
						log += Environment.NewLine;
					log += string.Format(AssemblyContext.GetResourceString("Takeoff.Reports.CreateSheetLines", true), XS.Status(XStatusCode.csSheetLines));
					Include = true;
				}
				log += Environment.NewLine + AssemblyContext.GetResourceString("Takeoff.Reports.AdjustSetAndRun", true);
			}
			outputLogText.AppendText(log + Environment.NewLine);
			outputLogText.ScrollToCaret();
		}

		private void OnOkClick(Object a, EventArgs b)
		{
			// The wait cursor covers both validation and the build; a validation failure returns
			// before any transaction starts.
			using (PostWaitCursor WaitCursor = new PostWaitCursor())
			{
				if (!ValidateData())
				{
					return;
				}
				T3_BuildXS();
			}
		}

		private void OnCancelClick(Object a, EventArgs b)
		{
			this.CloseCommand();
		}

		private void OnGroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
		{
			// The bar turns expansion indicators off for all groups. Any group that resolves to no
			// indicator cannot collapse, so its controls stay visible.
			if (e.Group.SettingsResolved.ShowExpansionIndicator == false)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Replaces the global selection with the given items, keeping only those whose serial
		/// number the project concordance still resolves. Entries that are null after the cast are
		/// skipped.
		/// </summary>
		private void SelectCrossSectionMembers(System.Collections.IEnumerable selection)
		{
			Brimeto.Vce.Core.Components.Project CurrentProject = this.ProjectC;		// Get the current project
			if (CurrentProject == null)
			{
				return;
			}

			GlobalSelection.Clear();
			List<UInt32> SNs = new List<UInt32>();

			foreach (object ISo in selection)
			{
				ISnapIn IS = (ISnapIn)ISo;
				if (IS != null)
				{
					UInt32 SN = IS.SerialNumber;					// Get the SN

					if (CurrentProject.Concordance.Lookup(SN) != null)
					{
						SNs.Add(SN);
					}
				}
			}
			GlobalSelection.Items(CurrentProject).Set(SNs, true);
		}

		/// <summary>
		/// Only the selection control that has focus listens to global selection changes. Picking
		/// in the drawing therefore fills that one list and leaves the other three alone.
		/// </summary>
		private void MemberSelect_Enter(object sender, EventArgs e)
		{
			crossSectionLinesMemberSelection.ProcessGlobalSelectionChanges = (crossSectionLinesMemberSelection == sender);
			gridTextMemberSelection.ProcessGlobalSelectionChanges = (gridTextMemberSelection == sender);
			gridLinesMemberSelection.ProcessGlobalSelectionChanges = (gridLinesMemberSelection == sender);
			sheetTextMemberSelection.ProcessGlobalSelectionChanges = (sheetTextMemberSelection == sender);
		}

		/// <summary>
		/// Hands the last computed cross sections to the sheets command through the global
		/// selection. Run is then disabled until a new build creates graphs again.
		/// </summary>
		private void OnRunButton(Object a, EventArgs b)
		{
			SelectCrossSectionMembers(XS.XSection);
			((ExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("Takeoff.Reports.XS_Sheets", Array.Empty<object>());
			runButton.Enabled = false;
		}

		/// <summary>
		/// Keyboard entry in a layer picker moves focus along the chain lines, grid text, grid
		/// lines, sheet text. Mouse changes leave focus where it is.
		/// </summary>
		private void OnLinesLayerPickerChanged(object a, Brimeto.Sdk.UI.ValueChangedEventArgs b)
		{
			if (b.Cause == Brimeto.Sdk.UI.ValueChangedCause.ViaKeyboard)
			{
				this.gridTextLayerPicker.Focus();
			}
		}

		private void OnGridTextLayerPickerChanged(object a, Brimeto.Sdk.UI.ValueChangedEventArgs b)
		{
			if (b.Cause == Brimeto.Sdk.UI.ValueChangedCause.ViaKeyboard)
			{
				this.gridLinesLayerPicker.Focus();
			}
		}

		private void OnGridLinesLayerPickerChanged(object a, Brimeto.Sdk.UI.ValueChangedEventArgs b)
		{
			if (b.Cause == Brimeto.Sdk.UI.ValueChangedCause.ViaKeyboard)
			{
				this.sheetTextLayerPicker.Focus();
			}
		}

		private void OnUseLayersCheckedChanged(object a, EventArgs b)
		{
			UpdateOptionControls();
		}

		private void OnUseSelectionCheckedChanged(object a, EventArgs b)
		{
			UpdateOptionControls();
		}

		private void OnGraphLayerOptionChanged(object a, EventArgs b)
		{
			// A graph layer is only needed when graphs go to a layer rather than into 3D lines.
			this.graphLayerPicker.Enabled = this.useGraphLayerRadioButton.Checked;
		}

		/// <summary>
		/// Axis scale inputs apply only to the first graph type (index 0); they are disabled for
		/// the other two.
		/// </summary>
		private void SetControlsEnabled()
		{
			bool ExcessChart = (this.graphTypeComboBox.SelectedIndex == 0);

			this.horizontalAxisScaleNumericEdit.Enabled = ExcessChart;
			this.verticalAxisScaleLabel.Enabled = ExcessChart;
			this.horizontalAxisScaleLabel.Enabled = ExcessChart;
			this.verticalAxisScaleNumericEdit.Enabled = ExcessChart;
		}

		private void OnGraphTypeChanged(object a, EventArgs b)
		{
			SetControlsEnabled();
		}

		private void OnDistanceEditValueChanged(object a, Brimeto.Sdk.UI.ValueChangedEventArgs b)
		{
			// After keyboard entry, focus moves to the next tab stop within the same parent,
			// wrapping at the end.
			if (b.Cause == Brimeto.Sdk.UI.ValueChangedCause.ViaKeyboard)
			{
				((DistanceEdit)a).Parent.SelectNextControl(this.stationDistanceEdit, true, true, true, true);
			}
		}

		/// <summary>
		/// Mirrors SaveOptions key for key. The user option keys hold the graph type (default 1),
		/// the station label side (0 means below), the graph layer versus 3D lines choice, the
		/// source mode and the three numbers. Layer serials come from the project settings object.
		/// </summary>
		private void LoadOptions()
		{
			int Style = OptionsManager.GetInt("CreateXSectionCadDrawingsUI_Style", 1);
			FillGraphTypes(Style);

			if (OptionsManager.GetInt("CreateXSectionCadDrawingsUI_IncludeExcess", 0) == 0)
				this.stationLocationBelowRadioButton.Checked = true;
			else
				this.stationLocationAboveRadioButton.Checked = true;

			double StationDistance = OptionsManager.GetDouble("CreateXSectionCadDrawingsUI_StationDistance", 10.0);

			this.stationDistanceEdit.SetDistance(StationDistance, this.ProjectC);

			if (OptionsManager.GetBool("CreateXSectionCadDrawingsUI_BelowStations", true))
				this.useGraphLayerRadioButton.Checked = true;
			else
				this.make3DLinesRadioButton.Checked = true;

			int Orientation = OptionsManager.GetInt("CreateXSectionCadDrawingsUI_Orientation", 1);

			// Source mode codes: 1 is by layers, 2 is explicit selections, 3 is selected lines
			// plus layers. Any other stored value leaves all three unchecked.
			this.useLayersRadioButton.Checked = Orientation == 1;
			this.useSelectionRadioButton.Checked = Orientation == 2;
			this.useSelectedLinesRadioButton.Checked = Orientation == 3;
			this.verticalAxisScaleNumericEdit.Value = OptionsManager.GetDouble("CreateXSectionCadDrawingsUI_ExcessTextVerticalOffset", 10.0);
			this.horizontalAxisScaleNumericEdit.Value = OptionsManager.GetDouble("CreateXSectionCadDrawingsUI_HorizontalAxisScale", 10.0);
			if (settings != null)
			{
				//Use the value 0 because 0 = Layer.NotFound
				UInt32 Sn = settings.GetUInt32("CreateXSectionCadCmd_StationTextLayerSn");
				// A stored serial of 0 keeps the picker's default layer instead of selecting
				// nothing.
				if (Sn > 0)
				{
					this.graphLayerPicker.SelectBySerialNumber(Sn, this.ProjectC);
				}
				Sn = settings.GetUInt32("CreateXSectionCadCmd_LinesLayerSn");
				if (Sn > 0)
				{
					this.linesLayerPicker.SelectBySerialNumber(Sn, this.ProjectC);
				}
				Sn = settings.GetUInt32("CreateXSectionCadCmd_GridTextLayerSn");
				if (Sn > 0)
				{
					this.gridTextLayerPicker.SelectBySerialNumber(Sn, this.ProjectC);
				}
				Sn = settings.GetUInt32("CreateXSectionCadCmd_GridLayerSn");
				if (Sn > 0)
				{
					this.gridLinesLayerPicker.SelectBySerialNumber(Sn, this.ProjectC);
				}
				Sn = settings.GetUInt32("CreateXSectionCadCmd_CutFillLayers");
				if (Sn > 0)
				{
					this.sheetTextLayerPicker.SelectBySerialNumber(Sn, this.ProjectC);
				}
			}
		}

		private void SaveOptions()
		{
			OptionsManager.SetValue("CreateXSectionCadDrawingsUI_Style", this.graphTypeComboBox.SelectedIndex);
			int StationAbove = this.stationLocationAboveRadioButton.Checked ? 1 : 0;
			OptionsManager.SetValue("CreateXSectionCadDrawingsUI_IncludeExcess", StationAbove);
			OptionsManager.SetValue("CreateXSectionCadDrawingsUI_BelowStations", this.useGraphLayerRadioButton.Checked);

			// Defaults to 1, so when neither of the other two buttons is checked, the layer mode
			// code is stored.
			int Orientation = 1;

			if (this.useSelectionRadioButton.Checked)
				Orientation = 2;
			else
				if (this.useSelectedLinesRadioButton.Checked)
					Orientation = 3;
			OptionsManager.SetValue("CreateXSectionCadDrawingsUI_Orientation", Orientation);

			OptionsManager.SetValue("CreateXSectionCadDrawingsUI_StationDistance", (double)this.stationDistanceEdit.Distance);
			OptionsManager.SetValue("CreateXSectionCadDrawingsUI_ExcessTextVerticalOffset", (double)this.verticalAxisScaleNumericEdit.Value);
			OptionsManager.SetValue("CreateXSectionCadDrawingsUI_HorizontalAxisScale", (double)this.horizontalAxisScaleNumericEdit.Value);
			if (settings != null)
			{
				settings.SetUInt32("CreateXSectionCadCmd_StationTextLayerSn", this.graphLayerPicker.SelectedSerialNumber());
				settings.SetUInt32("CreateXSectionCadCmd_LinesLayerSn", this.linesLayerPicker.SelectedSerialNumber());
				settings.SetUInt32("CreateXSectionCadCmd_GridTextLayerSn", this.gridTextLayerPicker.SelectedSerialNumber());
				settings.SetUInt32("CreateXSectionCadCmd_GridLayerSn", this.gridLinesLayerPicker.SelectedSerialNumber());
				settings.SetUInt32("CreateXSectionCadCmd_CutFillLayers", this.sheetTextLayerPicker.SelectedSerialNumber());
			}
		}

		/// <summary>
		/// Clears earlier error marks, then checks the station distance, the alignment and its edit
		/// locks, and the rules of the current source mode. It stops at the first failure and marks
		/// the control at fault.
		/// </summary>
		private bool ValidateData()
		{
			this.errorProvider.SetError(this, string.Empty);
			this.errorProvider.SetError(this.alignmentComboBoxEntityPicker, string.Empty);
			this.errorProvider.SetError(this.crossSectionLinesMemberSelection, string.Empty);
			this.errorProvider.SetError(this.linesLayerPicker, string.Empty);
			this.errorProvider.SetError(this.gridTextMemberSelection, string.Empty);
			this.errorProvider.SetError(this.gridTextLayerPicker, string.Empty);
			this.errorProvider.SetError(this.gridLinesMemberSelection, string.Empty);
			this.errorProvider.SetError(this.gridLinesLayerPicker, string.Empty);
			this.errorProvider.SetError(this.sheetTextMemberSelection, string.Empty);
			this.errorProvider.SetError(this.sheetTextLayerPicker, string.Empty);
			// A pending status message on the distance control aborts without setting a new error
			// here.
			if (this.stationDistanceEdit.StatusMessage != string.Empty)
			{
				return false;
			}
			this.errorProvider.SetError(this.stationDistanceEdit, string.Empty);
			// Serial number 0 means no alignment is selected.
			if (this.alignmentComboBoxEntityPicker.SelectedSerialNumber() == 0)
			{
				this.errorProvider.SetError(this.alignmentComboBoxEntityPicker, AssemblyContext.GetResourceString("Takeoff.Reports.MustSelectValidAlignment", true));
				return false;
			}

			ISnapIn Al = this.alignmentComboBoxEntityPicker.SelectedEntity();
			// Any edit lock on the alignment blocks the build, and every lock reason is shown, one
			// per line.
			IEditLockReasonCollection Ls = EditLockingManager.GetAllLocks(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, Al);
			if (!Ls.IsEmpty)
			{
				this.errorProvider.SetError(this.alignmentComboBoxEntityPicker, String.Join(Environment.NewLine, Ls.GetReasons().ToArrayCast<string>()));
				return false;
			}
			if (Double.IsNaN(this.stationDistanceEdit.Distance))
			{
				this.errorProvider.SetError(this.stationDistanceEdit, AssemblyContext.GetResourceString("Takeoff.Reports.MustSelectValidAlignment", true));
				return false;
			}
			if (useSelectionRadioButton.Checked)
			{
				if (this.crossSectionLinesMemberSelection.Count <= 0)
				{
					this.errorProvider.SetError(this.crossSectionLinesMemberSelection, AssemblyContext.GetResourceString("Takeoff.Reports.MustSelectLinesAtLeast_1", true));
					return false;
				}
				if (this.gridTextMemberSelection.Count <= 0)
				{
					this.errorProvider.SetError(this.gridTextMemberSelection, AssemblyContext.GetResourceString("Takeoff.Reports.MustSelectLinesAtLeast_1", true));
					return false;
				}
				if (this.gridLinesMemberSelection.Count <= 0)
				{
					this.errorProvider.SetError(this.gridLinesMemberSelection, AssemblyContext.GetResourceString("Takeoff.Reports.MustSelectLinesAtLeast_1", true));
					return false;
				}
				if (this.sheetTextMemberSelection.Count <= 0)
				{
					this.errorProvider.SetError(this.sheetTextMemberSelection, AssemblyContext.GetResourceString("Takeoff.Reports.MustSelectLinesAtLeast_1", true));
					return false;
				}
				return true;
			}
			// All four layers must differ, because T4_DoXS sorts members by layer. Each clash is
			// reported on the later picker: lines and grid text both set to the same layer marks
			// the grid text picker.
			if (useLayersRadioButton.Checked)
			{
				uint LinesSN = this.linesLayerPicker.SelectedSerialNumber();
				uint GridTextSN = this.gridTextLayerPicker.SelectedSerialNumber();
				uint GridLinesSN = this.gridLinesLayerPicker.SelectedSerialNumber();
				uint SheetTextSN = this.sheetTextLayerPicker.SelectedSerialNumber();

				if (LinesSN == GridTextSN)
				{
					this.errorProvider.SetError(this.gridTextLayerPicker, AssemblyContext.GetResourceString("Takeoff.Reports.GraphLinesLayerMatch", true));
					return false;
				}
				if (LinesSN == GridLinesSN || GridTextSN == GridLinesSN)
				{
					this.errorProvider.SetError(this.gridLinesLayerPicker, AssemblyContext.GetResourceString("Takeoff.Reports.GraphLinesLayerMatch", true));
					return false;
				}
				if (LinesSN == SheetTextSN || GridTextSN == SheetTextSN || GridLinesSN == SheetTextSN)
				{
					this.errorProvider.SetError(this.sheetTextLayerPicker, AssemblyContext.GetResourceString("Takeoff.Reports.GraphLinesLayerMatch", true));
					return false;
				}
				return true;
			}
			// Selected-lines mode: lines come from the selection, so only the three text and grid
			// layers must differ from each other.
			if (this.crossSectionLinesMemberSelection.Count <= 0)
			{
				this.errorProvider.SetError(this.crossSectionLinesMemberSelection, AssemblyContext.GetResourceString("Takeoff.Reports.MustSelectLinesAtLeast_1", true));
				return false;
			}
			uint TextSN = this.gridTextLayerPicker.SelectedSerialNumber();
			uint GridSN = this.gridLinesLayerPicker.SelectedSerialNumber();
			uint SheetSN = this.sheetTextLayerPicker.SelectedSerialNumber();

			if (TextSN == GridSN)
			{
				this.errorProvider.SetError(this.gridLinesLayerPicker, AssemblyContext.GetResourceString("Takeoff.Reports.GraphLinesLayerMatch", true));
				return false;
			}
			if (TextSN == SheetSN || GridSN == SheetSN)
			{
				this.errorProvider.SetError(this.sheetTextLayerPicker, AssemblyContext.GetResourceString("Takeoff.Reports.GraphLinesLayerMatch", true));
				return false;
			}
			return true;
		}
	}
}
