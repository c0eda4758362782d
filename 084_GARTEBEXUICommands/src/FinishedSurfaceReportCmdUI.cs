/*
 * A WinForms command panel collects the inputs for a finished surface report: a standard, an
 * earthwork item, an initial surface, a final surface or exposed point cloud region, an optional
 * alignment with a station range, and output options. The constructor reads the current project
 * and builds the controls only when one is open. InitializeControls sets up the toolbar button and
 * pickers, then loads the grids, saved settings, standards and earthwork items, and applies the
 * standard, with the initializing flag raised throughout. LoadSettings restores each control's
 * last state from the project's construction command settings.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.ViewModel.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

using DisposingUltraGrid = Brimeto.Vce.UI.Controls.DisposingUltraGrid;
namespace GARTEBEX.UI.Commands
{
	[ToolboxItem(false)]
	public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
	{
		private const string DefaultEarthworkItemKey = "FinishedSurfaceReportCmd_DefaultEarthworkItem";

		private const string DefaultRangeKey = "FinishedSurfaceReportCmd_DefaultRange";

		private const string DefaultInitialSurfaceKey = "FinishedSurfaceReportCmd_DefaultInitialSurface";

		private const string DefaultFinalEntityKey = "FinishedSurfaceReportCmd_DefaultFinalEntity";

		private const string DefaultSettingExpandedKey = "FinishedSurfaceReportCmd_DefaultSettingExpanded";

		private const string DefaultThinningOutKey = "FinishedSurfaceReportCmd_DefaultThinningOut";

		private const string DefaultThinningOutSizeKey = "FinishedSurfaceReportCmd_DefaultThinningOutSize";

		private const string DefaultMethodOfExtractingIsMeasuredKey = "FinishedSurfaceReportCmd_DefaultMethodOfExtractingIsMeasured";

		private const string InspectionValueIndexKey = "InspectionValueIndex";

		private const string DefaultOutputAsGridKey = "FinishedSurfaceReportCmd_DefaultOutputAsGrid";

		private const string DefaultSelectedTabKey = "FinishedSurfaceReportCmd_DefaultSelectedTab";

		private const string DefaultSpecifyStationRangeKey = "FinishedSurfaceReportCmd_DefaultSpecifyStationRange";

		private const string DefaultAutoAlignmentKey = "FinishedSurfaceReportCmd_DefaultAutoAlignment";

		private const string DefaultAutoStartStationKey = "FinishedSurfaceReportCmd_DefaultAutoStartStation";

		private const string DefaultAutoEndStationKey = "FinishedSurfaceReportCmd_DefaultAutoEndStation";

		private const string DefaultStationPrefixKey = "FinishedSurfaceReportCmd_DefaultStationPrefix";

		private const string DefaultExcludeSlopeEdgeKey = "FinishedSurfaceReportCmd_DefaultExcludeSlopeEdge";

		private const string DefaultReportPreviewKey = "FinishedSurfaceReportCmd_DefaultReportPreview";

		private const string DefaultDoNotShowGridKey = "FinishedSurfaceReportCmd_DefaultDoNotShowGrid";

		private const int DefaultPrecision = 3;

		private const double SmallTolerance = 0.05;

		private const double MinimumTolerance = 0.002;

		private const double DefaultRatio = 0.75;

		private const double DefaultSpacing = 2.5;

		private const double DefaultInterval = 10.0;

		/// <summary>
		/// Stays null when no project is open; in that case the constructor skips all control
		/// creation, so every designer field below also stays null.
		/// </summary>
		private readonly Project project;

		private readonly string editStandardName;

		/// <summary>
		/// True from the start of InitializeControls until the standard has been applied; it is
		/// cleared before the labels, control states and status are refreshed.
		/// </summary>
		private bool initializing;

		private List<StandardSetting> standardSettings;

		private List<EarthworkItem> earthworkItems;

		private EarthworkItemControl earthworkItemControl;

		private bool isModified;

		/// <summary>
		/// Read from the license server before LoadSettings runs, because LoadSettings will not
		/// reopen the second report tab without it.
		/// </summary>
		private bool hasFeatureLicense;

		private bool isLoaded;

		private StandardControl standardControl;

		private ValueList primaryValueList;

		private ValueList secondaryValueList;

		private DataTable resultTable;

		private DataTable summaryTable;

		private bool isClosing;

		private IContainer components;

		private UltraExplorerBar explorerBar;

		private UltraExplorerBarContainerControl inputContainer;

		private UltraExplorerBarContainerControl settingsContainer;

		private UltraExplorerBarContainerControl outputContainer;

		private StatusProvider statusProvider;

		private ComboBox standardComboBox;

		private Label standardLabel;

		private TextBox nameTextBox;

		private Label nameLabel;

		private CustomComboBoxEntityPicker initialSurfacePicker;

		private CustomComboBoxEntityPicker finalEntityPicker;

		private Label initialSurfaceInfoLabel;

		private Label initialSurfaceLabel;

		private Label finalEntityInfoLabel;

		private Label finalEntityLabel;

		private MemberSelection memberSelection;

		private Button runButton;

		private Button editButton;

		private Label memberSelectionLabel;

		private CheckBox previewCheckBox;

		private UltraTabControl reportTabControl;

		private UltraTabSharedControlsPage sharedControlsPage;

		private UltraTabPageControl firstTabPage;

		private UltraTabPageControl secondTabPage;

		private CheckBox stationRangeCheckBox;

		private StationEdit endStationEdit;

		private Label endStationLabel;

		private StationEdit startStationEdit;

		private Label startStationLabel;

		private CheckBox alignmentCheckBox;

		private TextBox prefixTextBox;

		private Label prefixLabel;

		private Button gridButton;

		private UltraDataSource gridDataSource;

		private DisposingUltraGrid grid;

		private ButtonTool buttonTool;

		private ComboBoxEntityPicker alignmentPicker;

		private Label alignmentLabel;

		private DisposingUltraGrid secondGrid;

		private UltraDataSource secondGridDataSource;

		private RadioButton measuredRadioButton;

		private RadioButton designRadioButton;

		private Label extractionLabel;

		private CheckBox gridOutputCheckBox;

		private UltraExplorerBarContainerControl optionsContainer;

		private CheckBox thinningOutCheckBox;

		private NumericEdit thinningSizeEdit;

		private Label thinningSizeLabel;

		private ComboBox inspectionValueComboBox;

		private Label inspectionValueLabel;

		private Button inspectionValueButton;

		private CheckBox hideGridCheckBox;

		public FinishedSurfaceReportCmdUI(ICommand Command)
			: base(Command)
		{
			editStandardName = StrongTypedStringTable.FinishedSurfaceReportCmdUI_EditStandardName;
			primaryValueList = new ValueList();
			secondaryValueList = new ValueList();
			// The null-conditional yields null when no project is current, rather than throwing.
			Project currentProject = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
			project = currentProject;
			// Without a project, InitializeComponent and InitializeControls never run, so the
			// panel has no child controls.
			if (project != null)
			{
				InitializeComponent();
				InitializeControls();
			}
		}

		private void InitializeControls()
		{
			// Raised before any picker or setting is touched, so every value assigned during setup
			// happens while the flag is set.
			initializing = true;
			// The tool's key is the command key plus a suffix, and its caption and small image are
			// copied from another command in the command list. If that command is missing, the
			// tool keeps an empty caption and no image.
			buttonTool = new ButtonTool(Command.Key + global::d.daw("", 62605));
			ICommand sourceCommand = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList[global::d.daw("", 60041)];
			if (sourceCommand != null)
			{
				buttonTool.SharedProps.Caption = sourceCommand.CleanCaption();
				buttonTool.SharedProps.AppearancesSmall.Appearance.Image = RasterBitmapExtensions.ToBitmap(sourceCommand.ImageSmall, false);
			}
			// The command exposes exactly this one tool.
			Command.InternalTools = new ToolBase[1]
			{
				buttonTool
			};

			// The result is cached in hasFeatureLicense and reused when the saved tab is restored.
			hasFeatureLicense = ((Brimeto.Vce.License.ILicenseServer)Server.TheServer).CanUseFeature((Brimeto.Vce.License.Feature)global::a.daw(6));
			ApplyFeatureAvailability();

			// Any surface type is accepted, and the callback lets the user create a new surface
			// from the picker.
			initialSurfacePicker.SetEntityType(SurfaceTypeLists.All, false);
			initialSurfacePicker.AutoTab = true;
			initialSurfacePicker.NewCmdCallback = CreateSurfaceCmd.RunThisCmd;
			initialSurfacePicker.SetFirstSerial();
			initialSurfacePicker.Selecting = false;

			// Only ProfileView entities are offered, and the picker registers for model events,
			// including newly added entities, so its list can follow changes in the model.
			alignmentPicker.SetEntityType(typeof(Brimeto.Vce.Alignment.ProfileView), false);
			alignmentPicker.RegisteredForModelEventsExceptAdded = true;
			alignmentPicker.RegisteredForEntityAdded = true;
			alignmentPicker.NewCmdCallback = CreateHorizontalAlignmentCmd.RunThisCmd;

			// The surface type list is copied into a new List, so adding the point cloud region
			// type leaves the shared list untouched.
			List<Type> finalEntityTypes = new List<Type>(SurfaceTypeLists.All);
			finalEntityTypes.Add(typeof(IExposedPointCloudRegion));
			finalEntityPicker.SetEntityType(finalEntityTypes.ToArray(), true);
			// After the types are set, non-exposed point clouds are pruned from the picker, so
			// only exposed regions remain as final entities.
			PointCloudFeatureHelper.RemoveNonExposedPointCloud(project, finalEntityPicker);
			finalEntityPicker.AutoTab = true;
			finalEntityPicker.SetFirstSerial();
			finalEntityPicker.Selecting = false;

			SelectionContextMenuHandler selectionMenu = new SelectionContextMenuHandler();
			selectionMenu.ExcludedCommands = global::d.daw("إ朴橗", 63260);
			memberSelection.ButtonContextMenu = selectionMenu;
			// Selections are tied to the coordinate system of the project's world view container.
			memberSelection.LockedCoordinateSystem = ((WorldView)project.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;

			// Grids are set up first. Saved settings are restored next, then standards and
			// earthwork items are loaded, and ApplyStandard runs last.
			SetupGrids();
			LoadSettings();
			LoadStandards();
			LoadEarthworkItems();
			ApplyStandard();
			initializing = false;
			// The info labels are filled from the picker selections that LoadSettings restored.
			SetSurfaceClassificationColumnText(initialSurfacePicker.SelectedEntity(), initialSurfaceInfoLabel);
			SetSurfaceClassificationColumnText(finalEntityPicker.SelectedEntity(), finalEntityInfoLabel);
			UpdateControlStates();
			// The handler is called directly because CheckedChanged fires only when the value
			// changes. If the restored value equals the default, no event is raised, and the
			// alignment-dependent controls would not match the checkbox. UpdateControlStates runs
			// both before and after this call.
			AlignmentCheckBox_CheckedChanged(alignmentCheckBox, EventArgs.Empty);
			UpdateControlStates();
			standardComboBox.Focus();
			UpdateStatus();
		}

		private void LoadSettings()
		{
			// Settings are stored per project.
			ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
			// The earthwork item is matched by its saved name, not by index.
			SelectNamedEarthworkItemByName(settings.GetString(global::d.daw("菫噉格汳図娸䩛汥祶癄椯死卤換潵牴匬杙慀湧", 60841)));
			nameTextBox.Text = settings.GetString(global::d.daw("綫噉䝗汵摜䙬湵挦噓活兤䭏慎", 57721));
			initialSurfacePicker.SelectBySerialNumber(settings.GetUInt32(global::d.daw("ཫ礭杳䜯桴牥䱸湯杧ऴ䬼牯欨㑩㉝ਜ㑩瑳瑡湩㉧捌㕧㉧灔瑯潓据彳氾杯⤍扂獡弼振⁰彟慄慳瑅瑰坟獓睩桴弻振⁰彟慄慳瑅瑰坟獓睩桴彻", 60505)));
			finalEntityPicker.SelectBySerialNumber(settings.GetUInt32(global::d.daw("竩瑣湩㩧㕚", 60247)));
			// A group of the explorer bar is expanded or collapsed, defaulting to expanded when
			// nothing is saved.
			explorerBar.Groups[global::d.daw("䩫络", 61132)].Expanded = settings.GetBoolean(global::d.daw("䈫潝彯散牴ഋ3乫洭䐱晩樭⌯䨱湁穯囮瑣汬扸硥㉡湐業氠਀䐠晩⠼", 63506), true);

			// The second tab is chosen only when the saved value is exactly 1 and the feature
			// license is held. Any other value, or no license, opens the first tab. For example, a
			// saved 1 without the license still opens the first tab.
			if (settings.GetInt32(global::d.daw("䱬礭慤獥䑱慦瑬剴據駬挭慯整朥", 59612)) == 1 && hasFeatureLicense)
			{
				reportTabControl.SelectedTab = reportTabControl.Tabs[1];
			}
			else
			{
				reportTabControl.SelectedTab = reportTabControl.Tabs[0];
			}

			thinningOutCheckBox.Checked = settings.GetBoolean(global::d.daw("", 60954), true);
			// The inspection value list is filled before the saved index is read, so the count
			// check below has items to compare against.
			FillInspectionValues();
			thinningSizeEdit.Value = settings.GetDouble(global::d.daw("", 60535), global::a.daz(7));
			// The two radio buttons get opposite values, so exactly one is checked. Measured is
			// the default.
			bool isMeasured = settings.GetBoolean(global::d.daw("", 61363), true);
			measuredRadioButton.Checked = isMeasured;
			designRadioButton.Checked = !isMeasured;
			int inspectionIndex = settings.GetInt32(global::d.daw("", 59303), 0);
			// A saved index is applied only when it is below the item count. With two items, a
			// saved 2 is ignored and the current selection stays.
			if (inspectionValueComboBox.Items.Count > inspectionIndex)
			{
				inspectionValueComboBox.SelectedIndex = inspectionIndex;
			}
			gridOutputCheckBox.Checked = settings.GetBoolean(global::d.daw("", 61403), true);
			// The hide-grid option applies only to grid output. When grid output is off, the
			// checkbox is disabled and its saved value is not read.
			if (gridOutputCheckBox.Checked)
			{
				hideGridCheckBox.Enabled = true;
				hideGridCheckBox.Checked = settings.GetBoolean(global::d.daw("", 58705), false);
			}
			else
			{
				hideGridCheckBox.Enabled = false;
			}
			alignmentCheckBox.Checked = settings.GetBoolean(global::d.daw("", 57644));

			alignmentPicker.SelectBySerialNumber(settings.GetUInt32(global::d.daw("", 61101)));
			// Station values are passed together with the project when they are set.
			startStationEdit.SetStation(settings.GetDouble(global::d.daw("", 61448)), project);
			endStationEdit.SetStation(settings.GetDouble(global::d.daw("䡫祴灥ಮ椱扯汥敄杳", 62528)), project);
			prefixTextBox.Text = settings.GetString(global::d.daw("", 60091));
			stationRangeCheckBox.Checked = settings.GetBoolean(global::d.daw("", 57808));
			previewCheckBox.Checked = settings.GetBoolean(global::d.daw("Ⱗ昉晦中異獥洀䕉爨永歩牫渻ȍ擕汎戄", 58189));
			// Runs last, so station controls are updated from the alignment, range and station
			// values restored above.
			UpdateStationControls();
		}
	}
}
