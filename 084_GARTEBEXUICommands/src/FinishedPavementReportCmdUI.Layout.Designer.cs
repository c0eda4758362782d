using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands
{
	public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
	{
		private void InitializeComponent() {

            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinishedPavementReportCmdUI));
            UltraExplorerBarGroup inputGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup optionsGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup stationGroup = new UltraExplorerBarGroup();
            ultraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
            inputLabel1 = new System.Windows.Forms.Label();
            numericEditOffsetHeight = new NumericEdit();
            statusProvider = new StatusProvider(components);
            inputLabel2 = new System.Windows.Forms.Label();
            checkBoxUseUnderInspectionData = new System.Windows.Forms.CheckBox();
            comboBoxUnderInspectionSurface = new CustomComboBoxEntityPicker();
            comboBoxInspectionSurface = new CustomComboBoxEntityPicker();
            comboBoxToleranceSetting = new System.Windows.Forms.ComboBox();
            inputLabel3 = new System.Windows.Forms.Label();
            inputLabel4 = new System.Windows.Forms.Label();
            comboUnderInitialSurface = new CustomComboBoxEntityPicker();
            inputLabel5 = new System.Windows.Forms.Label();
            inputLabel6 = new System.Windows.Forms.Label();
            comboInitialSurface = new CustomComboBoxEntityPicker();
            ultraExplorerBarContainerControl2 = new UltraExplorerBarContainerControl();
            checkBoxDoNotShowGrid = new System.Windows.Forms.CheckBox();
            buttonEditColors = new System.Windows.Forms.Button();
            comboBoxInspectionValue = new System.Windows.Forms.ComboBox();
            optionsLabel1 = new System.Windows.Forms.Label();
            optionsRadioButton1 = new System.Windows.Forms.RadioButton();
            optionsRadioButton2 = new System.Windows.Forms.RadioButton();
            optionsLabel2 = new System.Windows.Forms.Label();
            numericEditPartitionSize = new Brimeto.Vce.UI.Controls.NumericEdit();
            numericEditGridSize = new Brimeto.Vce.UI.Controls.NumericEdit();
            checkBoxTransverseGrid = new System.Windows.Forms.CheckBox();
            optionsLabel3 = new System.Windows.Forms.Label();
            optionsLabel4 = new System.Windows.Forms.Label();
            ultraExplorerBarContainerControl3 = new UltraExplorerBarContainerControl();
            checkBoxSpecifyRemoveArea = new System.Windows.Forms.CheckBox();
            memberSelectionRemoveArea = new MemberSelection();
            stationEditEndStation = new StationEdit();
            stationLabel1 = new System.Windows.Forms.Label();
            stationEditStartStation = new StationEdit();
            stationLabel2 = new System.Windows.Forms.Label();
            checkBoxUseCenterAlignment = new System.Windows.Forms.CheckBox();
            checkBoxUseBoundary = new System.Windows.Forms.CheckBox();
            memberSelectionRange = new MemberSelection();
            textBoxRouteName = new System.Windows.Forms.TextBox();
            stationLabel3 = new System.Windows.Forms.Label();
            checkBoxReview = new System.Windows.Forms.CheckBox();
            stationSelectEntity = new SelectEntity();
            stationLabel4 = new System.Windows.Forms.Label();
            ultraExplorerBar = new UltraExplorerBar();
            ButtonPanel.SuspendLayout();
            ultraExplorerBarContainerControl3.SuspendLayout();
            ultraExplorerBarContainerControl1.SuspendLayout();
            ultraExplorerBarContainerControl2.SuspendLayout();
            ((ISupportInitialize)ultraExplorerBar).BeginInit();
            ultraExplorerBar.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += new System.EventHandler(CancelHandler);
            // 
            // Ok
            // 
            resources.ApplyResources(Ok, "Ok");
            Ok.Click += new System.EventHandler(Click_OkButton);
            // 
            // ultraExplorerBarContainerControl1
            // 
            ultraExplorerBarContainerControl1.Controls.Add(inputLabel1);
            ultraExplorerBarContainerControl1.Controls.Add(numericEditOffsetHeight);
            ultraExplorerBarContainerControl1.Controls.Add(inputLabel2);
            ultraExplorerBarContainerControl1.Controls.Add(checkBoxUseUnderInspectionData);
            ultraExplorerBarContainerControl1.Controls.Add(comboBoxUnderInspectionSurface);
            ultraExplorerBarContainerControl1.Controls.Add(comboBoxInspectionSurface);
            ultraExplorerBarContainerControl1.Controls.Add(comboBoxToleranceSetting);
            ultraExplorerBarContainerControl1.Controls.Add(inputLabel3);
            ultraExplorerBarContainerControl1.Controls.Add(inputLabel4);
            ultraExplorerBarContainerControl1.Controls.Add(comboUnderInitialSurface);
            ultraExplorerBarContainerControl1.Controls.Add(inputLabel5);
            ultraExplorerBarContainerControl1.Controls.Add(inputLabel6);
            ultraExplorerBarContainerControl1.Controls.Add(comboInitialSurface);
            resources.ApplyResources(ultraExplorerBarContainerControl1, "bk");
            ultraExplorerBarContainerControl1.Name = "bk";
            // 
            // inputLabel1
            // 
            resources.ApplyResources(inputLabel1, "wo");
            inputLabel1.BackColor = System.Drawing.Color.Transparent;
            inputLabel1.Name = "wo";
            // 
            // numericEditOffsetHeight
            // 
            numericEditOffsetHeight.AllowEmptyString = global::a.daw(1) != 0;
            numericEditOffsetHeight.AlternateText = "";
            numericEditOffsetHeight.AlternateValue = global::a.daz(4);
            resources.ApplyResources(numericEditOffsetHeight, "wk");
            numericEditOffsetHeight.AppendUnits = global::a.daw(0) != 0;
            numericEditOffsetHeight.InputMethod = Brimeto.Sdk.UI.InputMethod.Distance;
            numericEditOffsetHeight.MaxValue = global::a.daz(4);
            numericEditOffsetHeight.MinValue = global::a.daz(4);
            numericEditOffsetHeight.Name = "wk";
            numericEditOffsetHeight.NumberOfDecimals = global::a.daw(4);
            numericEditOffsetHeight.ShowAlternateText = global::a.daw(0) != 0;
            numericEditOffsetHeight.ShowTrailingZeros = global::a.daw(0) != 0;
            numericEditOffsetHeight.StatusProvider = statusProvider;
            numericEditOffsetHeight.StatusWarningMessage = "";
            numericEditOffsetHeight.UseEqualToComparision = global::a.daw(1) != 0;
            numericEditOffsetHeight.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(ValueChanged_StationOffset);
            // 
            // statusProvider
            // 
            statusProvider.ContainerControl = this;
            // 
            // inputLabel2
            // 
            resources.ApplyResources(inputLabel2, "wf");
            inputLabel2.BackColor = System.Drawing.Color.Transparent;
            inputLabel2.Name = "wf";
            // 
            // checkBoxUseUnderInspectionData
            // 
            resources.ApplyResources(checkBoxUseUnderInspectionData, "wn");
            checkBoxUseUnderInspectionData.BackColor = System.Drawing.Color.Transparent;
            checkBoxUseUnderInspectionData.Checked = global::a.daw(1) != 0;
            checkBoxUseUnderInspectionData.CheckState = CheckState.Checked;
            checkBoxUseUnderInspectionData.Name = "wn";
            checkBoxUseUnderInspectionData.UseVisualStyleBackColor = global::a.daw(0) != 0;
            checkBoxUseUnderInspectionData.CheckedChanged += new System.EventHandler(CheckedChanged_StationRestriction);
            // 
            // comboBoxUnderInspectionSurface
            // 
            comboBoxUnderInspectionSurface.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(comboBoxUnderInspectionSurface, "xa");
            comboBoxUnderInspectionSurface.BackColor = System.Drawing.Color.Transparent;
            comboBoxUnderInspectionSurface.GetEntities = null;
            comboBoxUnderInspectionSurface.Name = "xa";
            comboBoxUnderInspectionSurface.SelectOnAdd = global::a.daw(1) != 0;
            comboBoxUnderInspectionSurface.StatusProvider = null;
            comboBoxUnderInspectionSurface.UseSelectionEngine = global::a.daw(1) != 0;
            comboBoxUnderInspectionSurface.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            // 
            // comboBoxInspectionSurface
            // 
            comboBoxInspectionSurface.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(comboBoxInspectionSurface, "xb");
            comboBoxInspectionSurface.BackColor = System.Drawing.Color.Transparent;
            comboBoxInspectionSurface.GetEntities = null;
            comboBoxInspectionSurface.Name = "xb";
            comboBoxInspectionSurface.SelectOnAdd = global::a.daw(1) != 0;
            comboBoxInspectionSurface.StatusProvider = null;
            comboBoxInspectionSurface.UseSelectionEngine = global::a.daw(1) != 0;
            comboBoxInspectionSurface.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            // 
            // comboBoxToleranceSetting
            // 
            resources.ApplyResources(comboBoxToleranceSetting, "wt");
            comboBoxToleranceSetting.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxToleranceSetting.FormattingEnabled = global::a.daw(1) != 0;
            comboBoxToleranceSetting.Name = "wt";
            comboBoxToleranceSetting.DropDown += new System.EventHandler(SelectedIndexChanged_COMBO_TOLERANCE_SETTING_NAME);
            comboBoxToleranceSetting.DropDownClosed += new System.EventHandler(SelectedIndexChanged_TOLERANCE_SETTING_NAME);
            // 
            // inputLabel3
            // 
            resources.ApplyResources(inputLabel3, "wu");
            inputLabel3.BackColor = System.Drawing.Color.Transparent;
            inputLabel3.Name = "wu";
            // 
            // inputLabel4
            // 
            resources.ApplyResources(inputLabel4, "vz");
            inputLabel4.BackColor = System.Drawing.Color.Transparent;
            inputLabel4.Name = "vz";
            // 
            // comboUnderInitialSurface
            // 
            comboUnderInitialSurface.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(comboUnderInitialSurface, "wa");
            comboUnderInitialSurface.BackColor = System.Drawing.Color.Transparent;
            comboUnderInitialSurface.GetEntities = null;
            comboUnderInitialSurface.Name = "wa";
            comboUnderInitialSurface.SelectOnAdd = global::a.daw(1) != 0;
            comboUnderInitialSurface.StatusProvider = null;
            comboUnderInitialSurface.UseSelectionEngine = global::a.daw(1) != 0;
            comboUnderInitialSurface.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            comboUnderInitialSurface.Enter += new System.EventHandler(OffsetChangedHandler);
            // 
            // inputLabel5
            // 
            resources.ApplyResources(inputLabel5, "vv");
            inputLabel5.BackColor = System.Drawing.Color.Transparent;
            inputLabel5.Name = "vv";
            // 
            // inputLabel6
            // 
            resources.ApplyResources(inputLabel6, "vx");
            inputLabel6.BackColor = System.Drawing.Color.Transparent;
            inputLabel6.Name = "vx";
            // 
            // comboInitialSurface
            // 
            comboInitialSurface.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(comboInitialSurface, "vw");
            comboInitialSurface.BackColor = System.Drawing.Color.Transparent;
            comboInitialSurface.GetEntities = null;
            comboInitialSurface.Name = "vw";
            comboInitialSurface.SelectOnAdd = global::a.daw(1) != 0;
            comboInitialSurface.StatusProvider = null;
            comboInitialSurface.UseSelectionEngine = global::a.daw(1) != 0;
            comboInitialSurface.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            comboInitialSurface.Enter += new System.EventHandler(StationChanged);
            // 
            // ultraExplorerBarContainerControl2
            // 
            ultraExplorerBarContainerControl2.AllowDrop = global::a.daw(1) != 0;
            ultraExplorerBarContainerControl2.Controls.Add(checkBoxDoNotShowGrid);
            ultraExplorerBarContainerControl2.Controls.Add(buttonEditColors);
            ultraExplorerBarContainerControl2.Controls.Add(comboBoxInspectionValue);
            ultraExplorerBarContainerControl2.Controls.Add(optionsLabel1);
            ultraExplorerBarContainerControl2.Controls.Add(optionsRadioButton1);
            ultraExplorerBarContainerControl2.Controls.Add(optionsRadioButton2);
            ultraExplorerBarContainerControl2.Controls.Add(optionsLabel2);
            ultraExplorerBarContainerControl2.Controls.Add(numericEditPartitionSize);
            ultraExplorerBarContainerControl2.Controls.Add(numericEditGridSize);
            ultraExplorerBarContainerControl2.Controls.Add(checkBoxTransverseGrid);
            ultraExplorerBarContainerControl2.Controls.Add(optionsLabel3);
            ultraExplorerBarContainerControl2.Controls.Add(optionsLabel4);
            resources.ApplyResources(ultraExplorerBarContainerControl2, "bl");
            ultraExplorerBarContainerControl2.Name = "bl";
            // 
            // checkBoxDoNotShowGrid
            // 
            resources.ApplyResources(checkBoxDoNotShowGrid, "xh");
            checkBoxDoNotShowGrid.BackColor = System.Drawing.Color.Transparent;
            checkBoxDoNotShowGrid.Name = "xh";
            checkBoxDoNotShowGrid.UseVisualStyleBackColor = global::a.daw(0) != 0;
            // 
            // buttonEditColors
            // 
            resources.ApplyResources(buttonEditColors, "xg");
            buttonEditColors.Name = "xg";
            buttonEditColors.UseVisualStyleBackColor = global::a.daw(1) != 0;
            buttonEditColors.Click += new System.EventHandler(EditColorCatClickHandler);
            // 
            // comboBoxInspectionValue
            // 
            resources.ApplyResources(comboBoxInspectionValue, "xd");
            comboBoxInspectionValue.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxInspectionValue.FormattingEnabled = global::a.daw(1) != 0;
            comboBoxInspectionValue.Name = "xd";
            // 
            // optionsLabel1
            // 
            resources.ApplyResources(optionsLabel1, "xc");
            optionsLabel1.BackColor = System.Drawing.Color.Transparent;
            optionsLabel1.Name = "xc";
            // 
            // optionsRadioButton1
            // 
            resources.ApplyResources(optionsRadioButton1, "wh");
            optionsRadioButton1.BackColor = System.Drawing.Color.Transparent;
            optionsRadioButton1.Name = "wh";
            optionsRadioButton1.UseVisualStyleBackColor = global::a.daw(0) != 0;
            optionsRadioButton1.CheckedChanged += new System.EventHandler(CheckedChanged_EndingStationButton);
            // 
            // optionsRadioButton2
            // 
            resources.ApplyResources(optionsRadioButton2, "wg");
            optionsRadioButton2.BackColor = System.Drawing.Color.Transparent;
            optionsRadioButton2.Checked = global::a.daw(1) != 0;
            optionsRadioButton2.Name = "wg";
            optionsRadioButton2.TabStop = global::a.daw(1) != 0;
            optionsRadioButton2.UseVisualStyleBackColor = global::a.daw(0) != 0;
            optionsRadioButton2.CheckedChanged += new System.EventHandler(CheckedChanged_BeginningStationButton);
            // 
            // optionsLabel2
            // 
            resources.ApplyResources(optionsLabel2, "ws");
            optionsLabel2.BackColor = System.Drawing.Color.Transparent;
            optionsLabel2.Name = "ws";
            // 
            // numericEditPartitionSize
            // 
            numericEditPartitionSize.AllowEmptyString = global::a.daw(1) != 0;
            numericEditPartitionSize.AlternateText = "";
            numericEditPartitionSize.AlternateValue = global::a.daz(4);
            resources.ApplyResources(numericEditPartitionSize, "wl");
            numericEditPartitionSize.AppendUnits = global::a.daw(0) != 0;
            numericEditPartitionSize.InputMethod = Brimeto.Sdk.UI.InputMethod.Distance;
            numericEditPartitionSize.MaxValue = global::a.daz(4);
            numericEditPartitionSize.MinValue = global::a.daz(4);
            numericEditPartitionSize.Name = "wl";
            numericEditPartitionSize.NumberOfDecimals = global::a.daw(4);
            numericEditPartitionSize.ShowAlternateText = global::a.daw(0) != 0;
            numericEditPartitionSize.ShowTrailingZeros = global::a.daw(0) != 0;
            numericEditPartitionSize.StatusProvider = statusProvider;
            numericEditPartitionSize.StatusWarningMessage = "";
            numericEditPartitionSize.UseEqualToComparision = global::a.daw(1) != 0;
            numericEditPartitionSize.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(ValueChanged_TransverseGridLength);
            // 
            // numericEditGridSize
            // 
            numericEditGridSize.AllowEmptyString = global::a.daw(1) != 0;
            numericEditGridSize.AlternateText = "";
            numericEditGridSize.AlternateValue = global::a.daz(4);
            resources.ApplyResources(numericEditGridSize, "wm");
            numericEditGridSize.AppendUnits = global::a.daw(0) != 0;
            numericEditGridSize.InputMethod = Brimeto.Sdk.UI.InputMethod.Distance;
            numericEditGridSize.MaxValue = global::a.daz(4);
            numericEditGridSize.MinValue = global::a.daz(4);
            numericEditGridSize.Name = "wm";
            numericEditGridSize.NumberOfDecimals = global::a.daw(4);
            numericEditGridSize.ShowAlternateText = global::a.daw(0) != 0;
            numericEditGridSize.ShowTrailingZeros = global::a.daw(0) != 0;
            numericEditGridSize.StatusProvider = statusProvider;
            numericEditGridSize.StatusWarningMessage = "";
            numericEditGridSize.UseEqualToComparision = global::a.daw(1) != 0;
            numericEditGridSize.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(ValueChanged_PartitionSize);
            // 
            // checkBoxTransverseGrid
            // 
            resources.ApplyResources(checkBoxTransverseGrid, "wc");
            checkBoxTransverseGrid.BackColor = System.Drawing.Color.Transparent;
            checkBoxTransverseGrid.Name = "wc";
            checkBoxTransverseGrid.UseVisualStyleBackColor = global::a.daw(0) != 0;
            checkBoxTransverseGrid.CheckedChanged += new System.EventHandler(CheckedChanged_TransverseGrid);
            // 
            // optionsLabel3
            // 
            resources.ApplyResources(optionsLabel3, "wd");
            optionsLabel3.BackColor = System.Drawing.Color.Transparent;
            optionsLabel3.Name = "wd";
            // 
            // optionsLabel4
            // 
            resources.ApplyResources(optionsLabel4, "we");
            optionsLabel4.BackColor = System.Drawing.Color.Transparent;
            optionsLabel4.Name = "we";
            // 
            // ultraExplorerBarContainerControl3
            // 
            ultraExplorerBarContainerControl3.Controls.Add(checkBoxSpecifyRemoveArea);
            ultraExplorerBarContainerControl3.Controls.Add(memberSelectionRemoveArea);
            ultraExplorerBarContainerControl3.Controls.Add(stationEditEndStation);
            ultraExplorerBarContainerControl3.Controls.Add(stationLabel1);
            ultraExplorerBarContainerControl3.Controls.Add(stationEditStartStation);
            ultraExplorerBarContainerControl3.Controls.Add(stationLabel2);
            ultraExplorerBarContainerControl3.Controls.Add(checkBoxUseCenterAlignment);
            ultraExplorerBarContainerControl3.Controls.Add(checkBoxUseBoundary);
            ultraExplorerBarContainerControl3.Controls.Add(memberSelectionRange);
            ultraExplorerBarContainerControl3.Controls.Add(textBoxRouteName);
            ultraExplorerBarContainerControl3.Controls.Add(stationLabel3);
            ultraExplorerBarContainerControl3.Controls.Add(checkBoxReview);
            ultraExplorerBarContainerControl3.Controls.Add(stationSelectEntity);
            ultraExplorerBarContainerControl3.Controls.Add(stationLabel4);
            resources.ApplyResources(ultraExplorerBarContainerControl3, "bm");
            ultraExplorerBarContainerControl3.Name = "bm";
            // 
            // checkBoxSpecifyRemoveArea
            // 
            resources.ApplyResources(checkBoxSpecifyRemoveArea, "xe");
            checkBoxSpecifyRemoveArea.BackColor = System.Drawing.Color.Transparent;
            checkBoxSpecifyRemoveArea.Name = "xe";
            checkBoxSpecifyRemoveArea.UseVisualStyleBackColor = global::a.daw(0) != 0;
            checkBoxSpecifyRemoveArea.CheckedChanged += new System.EventHandler(CheckedChanged_LimitRestriction);
            // 
            // memberSelectionRemoveArea
            // 
            resources.ApplyResources(memberSelectionRemoveArea, "xf");
            memberSelectionRemoveArea.BackColor = System.Drawing.Color.Transparent;
            memberSelectionRemoveArea.Name = "xf";
            memberSelectionRemoveArea.StatusProvider = statusProvider;
            memberSelectionRemoveArea.UseLocalSelection = global::a.daw(1) != 0;
            // 
            // stationEditEndStation
            // 
            stationEditEndStation.AllowEnterAsInputKey = global::a.daw(0) != 0;
            resources.ApplyResources(stationEditEndStation, "wz");
            stationEditEndStation.BackColor = System.Drawing.Color.Transparent;
            stationEditEndStation.Name = "wz";
            stationEditEndStation.StatusProvider = null;
            stationEditEndStation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(ValueChanged_PLACEMENT_STATION);
            // 
            // stationLabel1
            // 
            resources.ApplyResources(stationLabel1, "wy");
            stationLabel1.BackColor = System.Drawing.Color.Transparent;
            stationLabel1.Name = "wy";
            // 
            // stationEditStartStation
            // 
            stationEditStartStation.AllowEnterAsInputKey = global::a.daw(0) != 0;
            resources.ApplyResources(stationEditStartStation, "wx");
            stationEditStartStation.BackColor = System.Drawing.Color.Transparent;
            stationEditStartStation.Name = "wx";
            stationEditStartStation.StatusProvider = null;
            stationEditStartStation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(ValueChanged_PLACEMENT_STATION);
            // 
            // stationLabel2
            // 
            resources.ApplyResources(stationLabel2, "ww");
            stationLabel2.BackColor = System.Drawing.Color.Transparent;
            stationLabel2.Name = "ww";
            // 
            // checkBoxUseCenterAlignment
            // 
            resources.ApplyResources(checkBoxUseCenterAlignment, "wv");
            checkBoxUseCenterAlignment.BackColor = System.Drawing.Color.Transparent;
            checkBoxUseCenterAlignment.Name = "wv";
            checkBoxUseCenterAlignment.UseVisualStyleBackColor = global::a.daw(0) != 0;
            checkBoxUseCenterAlignment.CheckedChanged += new System.EventHandler(CheckedChanged_OffsetRestriction);
            // 
            // checkBoxUseBoundary
            // 
            resources.ApplyResources(checkBoxUseBoundary, "wr");
            checkBoxUseBoundary.BackColor = System.Drawing.Color.Transparent;
            checkBoxUseBoundary.Name = "wr";
            checkBoxUseBoundary.UseVisualStyleBackColor = global::a.daw(0) != 0;
            checkBoxUseBoundary.CheckedChanged += new System.EventHandler(CheckedChanged_ToleranceSettingsCheckbox);
            // 
            // memberSelectionRange
            // 
            resources.ApplyResources(memberSelectionRange, "wb");
            memberSelectionRange.BackColor = System.Drawing.Color.Transparent;
            memberSelectionRange.Name = "wb";
            memberSelectionRange.StatusProvider = statusProvider;
            memberSelectionRange.UseLocalSelection = global::a.daw(1) != 0;
            // 
            // textBoxRouteName
            // 
            textBoxRouteName.AcceptsReturn = global::a.daw(1) != 0;
            resources.ApplyResources(textBoxRouteName, "wi");
            textBoxRouteName.Name = "wi";
            // 
            // stationLabel3
            // 
            resources.ApplyResources(stationLabel3, "wj");
            stationLabel3.BackColor = System.Drawing.Color.Transparent;
            stationLabel3.Name = "wj";
            // 
            // checkBoxReview
            // 
            resources.ApplyResources(checkBoxReview, "vy");
            checkBoxReview.BackColor = System.Drawing.Color.Transparent;
            checkBoxReview.Name = "vy";
            checkBoxReview.UseVisualStyleBackColor = global::a.daw(1) != 0;
            // 
            // stationSelectEntity
            // 
            resources.ApplyResources(stationSelectEntity, "wq");
            stationSelectEntity.AutoSelect = global::a.daw(0) != 0;
            stationSelectEntity.AutoTabInGrid = global::a.daw(0) != 0;
            stationSelectEntity.BackColor = System.Drawing.Color.Transparent;
            stationSelectEntity.BackColorTextBox = System.Drawing.SystemColors.Window;
            stationSelectEntity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Task;
            stationSelectEntity.IncludeTypeDescription = global::a.daw(1) != 0;
            stationSelectEntity.Name = "wq";
            stationSelectEntity.ReadOnly = global::a.daw(1) != 0;
            stationSelectEntity.StatusProvider = null;
            stationSelectEntity.TabsNeeded = global::a.daw(0);
            stationSelectEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(ValueChanged_SURFACE_ELEMENT);
            // 
            // stationLabel4
            // 
            resources.ApplyResources(stationLabel4, "wp");
            stationLabel4.BackColor = System.Drawing.Color.Transparent;
            stationLabel4.Name = "wp";
            // 
            // ultraExplorerBar
            // 
            ultraExplorerBar.AcceptsFocus = DefaultableBoolean.False;
            ultraExplorerBar.AnimationEnabled = false;
            ultraExplorerBar.BorderStyle = UIElementBorderStyle.None;
            ultraExplorerBar.Controls.Add(ultraExplorerBarContainerControl2);
            ultraExplorerBar.Controls.Add(ultraExplorerBarContainerControl1);
            ultraExplorerBar.Controls.Add(ultraExplorerBarContainerControl3);
            resources.ApplyResources(ultraExplorerBar, "vu");
            // 
            // inputGroup
            // 
            inputGroup.Container = ultraExplorerBarContainerControl1;
            inputGroup.Settings.ContainerHeight = global::a.daw(47);
            inputGroup.Settings.HeaderVisible = DefaultableBoolean.True;
            inputGroup.Settings.ItemAreaInnerMargins.Bottom = global::a.daw(9);
            inputGroup.Settings.ItemAreaInnerMargins.Left = global::a.daw(9);
            inputGroup.Settings.ItemAreaInnerMargins.Right = global::a.daw(9);
            inputGroup.Settings.ItemAreaInnerMargins.Top = global::a.daw(9);
            inputGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            inputGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(inputGroup, "a");
            // 
            // optionsGroup
            // 
            optionsGroup.Container = ultraExplorerBarContainerControl2;
            optionsGroup.Key = "tpf";
            optionsGroup.Settings.ContainerHeight = global::a.daw(48);
            optionsGroup.Settings.HeaderVisible = DefaultableBoolean.True;
            optionsGroup.Settings.ItemAreaInnerMargins.Bottom = global::a.daw(9);
            optionsGroup.Settings.ItemAreaInnerMargins.Left = global::a.daw(9);
            optionsGroup.Settings.ItemAreaInnerMargins.Right = global::a.daw(9);
            optionsGroup.Settings.ItemAreaInnerMargins.Top = global::a.daw(9);
            optionsGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.True;
            optionsGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(optionsGroup, "o");
            // 
            // stationGroup
            // 
            stationGroup.Container = ultraExplorerBarContainerControl3;
            stationGroup.Settings.ContainerHeight = global::a.daw(49);
            stationGroup.Settings.HeaderVisible = DefaultableBoolean.True;
            stationGroup.Settings.ItemAreaInnerMargins.Bottom = global::a.daw(9);
            stationGroup.Settings.ItemAreaInnerMargins.Left = global::a.daw(9);
            stationGroup.Settings.ItemAreaInnerMargins.Right = global::a.daw(9);
            stationGroup.Settings.ItemAreaInnerMargins.Top = global::a.daw(9);
            stationGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            stationGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(stationGroup, "p");
            ultraExplorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
            inputGroup,
            optionsGroup,
            stationGroup});
            ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = global::a.daw(9);
            ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = global::a.daw(9);
            ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = global::a.daw(9);
            ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = global::a.daw(9);
            ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = global::a.daw(0);
            ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = global::a.daw(0);
            ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = global::a.daw(0);
            ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = global::a.daw(0);
            ultraExplorerBar.GroupSpacing = global::a.daw(10);
            ultraExplorerBar.Margins.Bottom = global::a.daw(10);
            ultraExplorerBar.Margins.Left = global::a.daw(10);
            ultraExplorerBar.Margins.Right = global::a.daw(10);
            ultraExplorerBar.Margins.Top = global::a.daw(10);
            ultraExplorerBar.Name = "vu";
            ultraExplorerBar.SettingsKey = "";
            ultraExplorerBar.ShowDefaultContextMenu = global::a.daw(0) != 0;
            ultraExplorerBar.TabStop = global::a.daw(0) != 0;
            ultraExplorerBar.GroupCollapsing += new GroupCollapsingEventHandler(GroupCollapsing_ExplorerBar);
            // 
            // FinishedPavementReportCmdUI
            // 
            AcceptButton = Ok;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel;
            Controls.Add(ultraExplorerBar);
            Name = "FinishedPavementReportCmdUI";
            Controls.SetChildIndex(ButtonPanel, global::a.daw(0));
            Controls.SetChildIndex(ultraExplorerBar, global::a.daw(0));
            ButtonPanel.ResumeLayout(global::a.daw(0) != 0);
            ((ISupportInitialize)ultraExplorerBar).EndInit();
            ultraExplorerBar.ResumeLayout(global::a.daw(0) != 0);
            ultraExplorerBarContainerControl3.ResumeLayout(global::a.daw(0) != 0);
            ultraExplorerBarContainerControl3.PerformLayout();
            ultraExplorerBarContainerControl1.ResumeLayout(global::a.daw(0) != 0);
            ultraExplorerBarContainerControl1.PerformLayout();
            ultraExplorerBarContainerControl2.ResumeLayout(global::a.daw(0) != 0);
            ultraExplorerBarContainerControl2.PerformLayout();
            ResumeLayout(global::a.daw(0) != 0);
        }

    }
}
