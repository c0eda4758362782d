/*
 * Declares the state of a Windows Forms command panel derived from HighlightingCommandUI. The
 * state includes fixed string constants, control fields for an Infragistics explorer bar with four
 * container controls, and working data for auto-detection settings and results. The constructor
 * passes the command to the base class and then runs InitializeComponent, InitializeSettings and
 * InitializeControls in that order. The settings object and the result list come from field
 * initializers, so both exist before any of those calls run. The bool flags start false and the
 * selected result index starts at -1.
 */
using Infragistics.Win.UltraWinExplorerBar;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands.Corridor;
using Brimeto.Vce.UI.Interfaces;

namespace GARTEBEX.UI.Commands
{
    [ToolboxItem(false)]
    public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Each constant is a const string, so its text is fixed at compile time and copied into
        /// every place that uses it. The first four join the command name with a dot, and the rest
        /// use an underscore after a command or settings prefix. Keep the exact text when editing.
        /// </summary>
        private const string GeneralGroupClose = "TransformCrossSectionSheetTo3DCmd.GeneralGroupClose";
        private const string AutoDetectionSettingsGroupClose = "TransformCrossSectionSheetTo3DCmd.AutoDetectionSettingsGroupClose";
        private const string TransformCheck = "TransformCrossSectionSheetTo3DCmd.TransformCheck";
        private const string DeletePreviousFiguresCheck = "TransformCrossSectionSheetTo3DCmd.DeletePreviousFiguresCheck";
        private const string DefaultHorizontalAlignment = "TransformCrossSectionSheetTo3DCmd_DefaultHorizontalAlignment";
        private const string DefaultVerticalAlignment = "TransformCrossSectionSheetTo3DCmd_DefaultVerticalAlignment";
        private const string DefaultLayer = "TransformCrossSectionSheetTo3DCmd_DefaultLayer";
        private const string DefaultSpecifyLayer = "TransformCrossSectionSheetTo3DCmd_DefaultSpecifyLayer";
        private const string DefaultStationTextLayer = "AutoDetectionSettings_DefaultStationTextLayer";
        private const string DefaultStationPrefix = "AutoDetectionSettings_DefaultStationPrefix";
        private const string DefaultCLLayer = "AutoDetectionSettings_DefaultCLLayer";
        private const string DefaultDLLayer = "AutoDetectionSettings_DefaultDLLayer";
        private const string DefaultDLTextLayer = "AutoDetectionSettings_DefaultDLTextLayer";
        private const string DefaultDLPrefix = "AutoDetectionSettings_DefaultDLPrefix";
        /// <summary>
        /// These four use the prefix AutoDetection_ rather than AutoDetectionSettings_, so they do
        /// not share a prefix with the neighbouring constants.
        /// </summary>
        private const string DefaultHorizontalScale = "AutoDetection_DefaultHorizontalScale";
        private const string DefaultVerticalScale = "AutoDetection_DefaultVerticalScale";
        private const string DefaultColumnNum = "AutoDetection_DefaultColumnNum";
        private const string DefaultRowNum = "AutoDetection_DefaultRowNum";
        private const string MarginEvenly = "AutoDetectionSettings_MarginEvenly";
        private const string SheetMarginEven = "AutoDetectionSettings_SheetMarginEven";
        private const string SheetMarginLeft = "AutoDetectionSettings_SheetMarginLeft";
        private const string SheetMarginTop = "AutoDetectionSettings_SheetMarginTop";
        private const string SheetMarginRight = "AutoDetectionSettings_SheetMarginRight";
        private const string SheetMarginBottom = "AutoDetectionSettings_SheetMarginBottom";
        private IContainer components;
        private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
        /// <summary>
        /// The explorer bar is paired with four UltraExplorerBarContainerControl fields:
        /// generalContainer, autoDetectionContainer, resultContainer and transformContainer.
        /// </summary>
        private UltraExplorerBar explorerBar;
        private UltraExplorerBarContainerControl generalContainer;
        private Brimeto.Vce.UI.Controls.Layer layerControl;
        private Label layerLabel;
        private Label sheetLabel;
        private Brimeto.Vce.UI.Controls.ComboBoxEntityPicker sheetPicker;
        private Label specifyLayerLabel;
        private UltraExplorerBarContainerControl autoDetectionContainer;
        private UltraExplorerBarContainerControl resultContainer;
        private ComboBox specifyLayerComboBox;
        private Brimeto.Vce.UI.Controls.Layer stationTextLayerControl;
        private Brimeto.Vce.UI.Controls.Layer centerLineLayerControl;
        private Brimeto.Vce.UI.Controls.Layer datumLineLayerControl;
        private Brimeto.Vce.UI.Controls.Layer datumLineTextLayerControl;
        private TextBox stationPrefixTextBox;
        private TextBox datumLinePrefixTextBox;
        private Label stationTextLayerLabel;
        private Label stationPrefixLabel;
        private Label centerLineLayerLabel;
        private Label datumLineLayerLabel;
        private Label datumLineTextLayerLabel;
        private Label datumLinePrefixLabel;
        private Brimeto.Vce.UI.Controls.NumericEdit columnCountEdit;
        private Label columnCountLabel;
        private Brimeto.Vce.UI.Controls.NumericEdit rowCountEdit;
        private Label rowCountLabel;
        private Brimeto.Vce.UI.Controls.NumericEdit horizontalScaleEdit;
        private Label horizontalScaleLabel;
        private Brimeto.Vce.UI.Controls.NumericEdit verticalScaleEdit;
        private Label verticalScaleLabel;
        private Label sheetListLabel;
        private CheckedListBox sheetCheckedListBox;
        private Button detectButton;
        private Button applyButton;
        private Button selectAllButton;
        private Button clearButton;
        private Brimeto.Vce.UI.Controls.MemberSelection alignmentSelection;
        private Label elevationLabel;
        private Brimeto.Vce.UI.Controls.ElevationEdit elevationEdit;
        private Label alignmentLabel;
        private Brimeto.Vce.UI.Controls.SelectEntity alignmentEntity;
        private Label surfaceLabel;
        private Brimeto.Vce.UI.Controls.SelectEntity surfaceEntity;
        private Label stationLabel;
        private Brimeto.Vce.UI.Controls.StationEdit stationEdit;
        private Label resultLabel;
        /// <summary>
        /// The list view has four column headers, resultColumn1 to resultColumn4. It also has the
        /// context menu declared further down, which holds two menu items.
        /// </summary>
        private ListView resultListView;
        private ColumnHeader resultColumn1;
        private ColumnHeader resultColumn2;
        private ColumnHeader resultColumn3;
        private ColumnHeader resultColumn4;
        private Label marginLabel;
        private bool isInitializing;
        /// <summary>
        /// There are two radio buttons for margins and five distance edits. One edit is for an even
        /// margin, and the other four are for the left, top, right and bottom sides.
        /// </summary>
        private RadioButton marginEvenlyRadioButton;
        private RadioButton marginIndividualRadioButton;
        private Brimeto.Vce.UI.Controls.DistanceEdit marginEvenEdit;
        private Brimeto.Vce.UI.Controls.DistanceEdit marginLeftEdit;
        private Brimeto.Vce.UI.Controls.DistanceEdit marginTopEdit;
        private Brimeto.Vce.UI.Controls.DistanceEdit marginRightEdit;
        private Brimeto.Vce.UI.Controls.DistanceEdit marginBottomEdit;
        private Label marginEvenLabel;
        private Label marginLeftLabel;
        private Label marginTopLabel;
        private Label marginRightLabel;
        private Label marginBottomLabel;
        private UltraExplorerBarContainerControl transformContainer;
        private Label transformLabel;
        private CheckBox transformCheckBox;
        private Label transformModeLabel;
        private RadioButton transformModeRadioButton1;
        private RadioButton transformModeRadioButton2;
        private CheckBox deletePreviousFiguresCheckBox;
        private ContextMenuStrip resultContextMenu;
        private ToolStripMenuItem resultMenuItem1;
        private ToolStripMenuItem resultMenuItem2;
        /// <summary>
        /// C# runs instance field initializers before the base constructor call. So this settings
        /// object and the result list below are non-null even while base(Command) is still running.
        /// </summary>
        private AutoDetectionSettingsData AutoDetectionSettings = new AutoDetectionSettingsData();
        private List<AutoDetectionResultData> AutoDetectionResultDatas = new List<AutoDetectionResultData>();
        /// <summary>
        /// This field has no initializer, so it is null until something assigns it.
        /// </summary>
        private EntityNameCollection entityNames;
        /// <summary>
        /// The index starts at -1, which lies outside any valid zero-based list position. A check
        /// such as selectedResultIndex &gt;= 0 therefore treats the starting state as no row
        /// chosen.
        /// </summary>
        private int selectedResultIndex = -1;
        /// <summary>
        /// Being a uint, this field starts at 0 and cannot hold a negative value. Unlike
        /// selectedResultIndex, it has no -1 sentinel, so 0 is both its starting value and a real
        /// index.
        /// </summary>
        private uint layerIndex;
        /// <summary>
        /// Like isInitializing, these flags start false by C# default. A freshly built panel
        /// therefore reports no suppression and no changes until code sets them.
        /// </summary>
        private bool suppressEvents;
        private bool hasChanges;

        /// <summary>
        /// The command goes to HighlightingCommandUI first. The three initialization steps then run
        /// in a fixed order, with InitializeComponent first, as is usual for Windows Forms classes
        /// with designer-built controls. InitializeSettings and InitializeControls run only after
        /// it returns. Reordering these calls changes which fields are already assigned when each
        /// later step starts.
        /// </summary>
        public TransformCrossSectionSheetTo3DCmdUI(ICommand Command) : base(Command)
        {
            this.InitializeComponent();
            this.InitializeSettings();
            this.InitializeControls();
        }
    }
}
