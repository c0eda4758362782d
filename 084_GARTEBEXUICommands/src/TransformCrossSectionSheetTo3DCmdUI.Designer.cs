namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Cross-Section Sheet to 3D Model User Interface
    /// </summary>
    public partial class TransformCrossSectionSheetTo3DCmdUI : Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI
    {

        /// <summary>
        /// This method is required by the Microsoft Windows Form Designer. 
        /// It can be modified using the Windows Form Designer.  
        /// Do not modify it using the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformCrossSectionSheetTo3DCmdUI));
            this.generalContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.transformModeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.transformModeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.specifyLayerComboBox = new System.Windows.Forms.ComboBox();
            this.layerControl = new Brimeto.Vce.UI.Controls.Layer();
            this.layerLabel = new System.Windows.Forms.Label();
            this.sheetLabel = new System.Windows.Forms.Label();
            this.sheetPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.specifyLayerLabel = new System.Windows.Forms.Label();
            this.autoDetectionContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.marginBottomLabel = new System.Windows.Forms.Label();
            this.marginRightLabel = new System.Windows.Forms.Label();
            this.marginLeftLabel = new System.Windows.Forms.Label();
            this.marginTopLabel = new System.Windows.Forms.Label();
            this.marginLeftEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.marginTopEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.marginRightEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.marginBottomEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.marginEvenlyRadioButton = new System.Windows.Forms.RadioButton();
            this.marginIndividualRadioButton = new System.Windows.Forms.RadioButton();
            this.marginEvenEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.marginEvenLabel = new System.Windows.Forms.Label();
            this.rowCountEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.rowCountLabel = new System.Windows.Forms.Label();
            this.columnCountEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.columnCountLabel = new System.Windows.Forms.Label();
            this.verticalScaleEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.verticalScaleLabel = new System.Windows.Forms.Label();
            this.horizontalScaleEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.horizontalScaleLabel = new System.Windows.Forms.Label();
            this.datumLineTextLayerControl = new Brimeto.Vce.UI.Controls.Layer();
            this.datumLineLayerControl = new Brimeto.Vce.UI.Controls.Layer();
            this.centerLineLayerControl = new Brimeto.Vce.UI.Controls.Layer();
            this.stationTextLayerControl = new Brimeto.Vce.UI.Controls.Layer();
            this.datumLinePrefixTextBox = new System.Windows.Forms.TextBox();
            this.stationPrefixTextBox = new System.Windows.Forms.TextBox();
            this.stationTextLayerLabel = new System.Windows.Forms.Label();
            this.stationPrefixLabel = new System.Windows.Forms.Label();
            this.centerLineLayerLabel = new System.Windows.Forms.Label();
            this.datumLineLayerLabel = new System.Windows.Forms.Label();
            this.datumLineTextLayerLabel = new System.Windows.Forms.Label();
            this.datumLinePrefixLabel = new System.Windows.Forms.Label();
            this.resultContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.sheetCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.resultContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resultMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resultMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sheetListLabel = new System.Windows.Forms.Label();
            this.transformModeLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.selectAllButton = new System.Windows.Forms.Button();
            this.alignmentSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.elevationLabel = new System.Windows.Forms.Label();
            this.elevationEdit = new Brimeto.Vce.UI.Controls.ElevationEdit();
            this.alignmentLabel = new System.Windows.Forms.Label();
            this.alignmentEntity = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.surfaceLabel = new System.Windows.Forms.Label();
            this.surfaceEntity = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.stationLabel = new System.Windows.Forms.Label();
            this.stationEdit = new Brimeto.Vce.UI.Controls.StationEdit();
            this.resultLabel = new System.Windows.Forms.Label();
            this.resultListView = new System.Windows.Forms.ListView();
            this.resultColumn1 = new System.Windows.Forms.ColumnHeader();
            this.resultColumn2 = new System.Windows.Forms.ColumnHeader();
            this.resultColumn3 = new System.Windows.Forms.ColumnHeader();
            this.resultColumn4 = new System.Windows.Forms.ColumnHeader();
            this.marginLabel = new System.Windows.Forms.Label();
            this.detectButton = new System.Windows.Forms.Button();
            this.transformContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.deletePreviousFiguresCheckBox = new System.Windows.Forms.CheckBox();
            this.transformLabel = new System.Windows.Forms.Label();
            this.transformCheckBox = new System.Windows.Forms.CheckBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ButtonPanel.SuspendLayout();
            this.generalContainer.SuspendLayout();
            this.autoDetectionContainer.SuspendLayout();
            this.resultContainer.SuspendLayout();
            this.resultContextMenu.SuspendLayout();
            this.transformContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.clearButton);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.clearButton, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.OnFullTransformBTN_CloseCmd);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.OnFullTransformBTN_RunCmd);
            // 
            // generalContainer
            // 
            this.generalContainer.Controls.Add(this.transformModeRadioButton1);
            this.generalContainer.Controls.Add(this.transformModeRadioButton2);
            this.generalContainer.Controls.Add(this.specifyLayerComboBox);
            this.generalContainer.Controls.Add(this.layerControl);
            this.generalContainer.Controls.Add(this.layerLabel);
            this.generalContainer.Controls.Add(this.sheetLabel);
            this.generalContainer.Controls.Add(this.sheetPicker);
            this.generalContainer.Controls.Add(this.specifyLayerLabel);
            resources.ApplyResources(this.generalContainer, "bk");
            this.generalContainer.Name = "bk";
            // 
            // transformModeRadioButton1
            // 
            resources.ApplyResources(this.transformModeRadioButton1, "awe");
            this.transformModeRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.transformModeRadioButton1.Name = "awe";
            this.transformModeRadioButton1.TabStop = true;
            this.transformModeRadioButton1.UseVisualStyleBackColor = false;
            this.transformModeRadioButton1.CheckedChanged += new System.EventHandler(this.OnCheckboxChooseAllView_Click);
            // 
            // transformModeRadioButton2
            // 
            resources.ApplyResources(this.transformModeRadioButton2, "awf");
            this.transformModeRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.transformModeRadioButton2.Name = "awf";
            this.transformModeRadioButton2.TabStop = true;
            this.transformModeRadioButton2.UseVisualStyleBackColor = false;
            this.transformModeRadioButton2.CheckedChanged += new System.EventHandler(this.OnCheckboxChooseAllView_Click);
            // 
            // specifyLayerComboBox
            // 
            resources.ApplyResources(this.specifyLayerComboBox, "aua");
            this.specifyLayerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.specifyLayerComboBox.FormattingEnabled = true;
            this.specifyLayerComboBox.Name = "aua";
            this.specifyLayerComboBox.SelectedIndexChanged += new System.EventHandler(this.profileTextStylePicker_SelectedIndexChanged);
            // 
            // layerControl
            // 
            resources.ApplyResources(this.layerControl, "atw");
            this.layerControl.AutoTab = true;
            this.layerControl.BackColor = System.Drawing.Color.Transparent;
            this.layerControl.Name = "atw";
            this.layerControl.UseUndoMarkers = true;
            this.layerControl.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.profileTextStylePicker_SelectedValueChanged);
            // 
            // layerLabel
            // 
            resources.ApplyResources(this.layerLabel, "mj");
            this.layerLabel.BackColor = System.Drawing.Color.Transparent;
            this.layerLabel.Name = "mj";
            // 
            // sheetLabel
            // 
            resources.ApplyResources(this.sheetLabel, "atx");
            this.sheetLabel.BackColor = System.Drawing.Color.Transparent;
            this.sheetLabel.Name = "atx";
            // 
            // sheetPicker
            // 
            this.sheetPicker.AllowNone = false;
            resources.ApplyResources(this.sheetPicker, "aty");
            this.sheetPicker.BackColor = System.Drawing.Color.Transparent;
            this.sheetPicker.Name = "aty";
            this.sheetPicker.SelectOnAdd = true;
            this.sheetPicker.StatusProvider = null;
            this.sheetPicker.UseSelectionEngine = true;
            this.sheetPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.profileViewEntityPicker_SelectedValueChanged);
            // 
            // specifyLayerLabel
            // 
            resources.ApplyResources(this.specifyLayerLabel, "atz");
            this.specifyLayerLabel.BackColor = System.Drawing.Color.Transparent;
            this.specifyLayerLabel.Name = "atz";
            // 
            // autoDetectionContainer
            // 
            this.autoDetectionContainer.Controls.Add(this.marginBottomLabel);
            this.autoDetectionContainer.Controls.Add(this.marginRightLabel);
            this.autoDetectionContainer.Controls.Add(this.marginLeftLabel);
            this.autoDetectionContainer.Controls.Add(this.marginTopLabel);
            this.autoDetectionContainer.Controls.Add(this.marginLeftEdit);
            this.autoDetectionContainer.Controls.Add(this.marginTopEdit);
            this.autoDetectionContainer.Controls.Add(this.marginRightEdit);
            this.autoDetectionContainer.Controls.Add(this.marginBottomEdit);
            this.autoDetectionContainer.Controls.Add(this.marginEvenlyRadioButton);
            this.autoDetectionContainer.Controls.Add(this.marginIndividualRadioButton);
            this.autoDetectionContainer.Controls.Add(this.marginEvenEdit);
            this.autoDetectionContainer.Controls.Add(this.marginEvenLabel);
            this.autoDetectionContainer.Controls.Add(this.rowCountEdit);
            this.autoDetectionContainer.Controls.Add(this.rowCountLabel);
            this.autoDetectionContainer.Controls.Add(this.columnCountEdit);
            this.autoDetectionContainer.Controls.Add(this.columnCountLabel);
            this.autoDetectionContainer.Controls.Add(this.verticalScaleEdit);
            this.autoDetectionContainer.Controls.Add(this.verticalScaleLabel);
            this.autoDetectionContainer.Controls.Add(this.horizontalScaleEdit);
            this.autoDetectionContainer.Controls.Add(this.horizontalScaleLabel);
            this.autoDetectionContainer.Controls.Add(this.datumLineTextLayerControl);
            this.autoDetectionContainer.Controls.Add(this.datumLineLayerControl);
            this.autoDetectionContainer.Controls.Add(this.centerLineLayerControl);
            this.autoDetectionContainer.Controls.Add(this.stationTextLayerControl);
            this.autoDetectionContainer.Controls.Add(this.datumLinePrefixTextBox);
            this.autoDetectionContainer.Controls.Add(this.stationPrefixTextBox);
            this.autoDetectionContainer.Controls.Add(this.stationTextLayerLabel);
            this.autoDetectionContainer.Controls.Add(this.stationPrefixLabel);
            this.autoDetectionContainer.Controls.Add(this.centerLineLayerLabel);
            this.autoDetectionContainer.Controls.Add(this.datumLineLayerLabel);
            this.autoDetectionContainer.Controls.Add(this.datumLineTextLayerLabel);
            this.autoDetectionContainer.Controls.Add(this.datumLinePrefixLabel);
            resources.ApplyResources(this.autoDetectionContainer, "bl");
            this.autoDetectionContainer.Name = "bl";
            // 
            // marginBottomLabel
            // 
            resources.ApplyResources(this.marginBottomLabel, "awa");
            this.marginBottomLabel.BackColor = System.Drawing.Color.Transparent;
            this.marginBottomLabel.Name = "awa";
            // 
            // marginRightLabel
            // 
            resources.ApplyResources(this.marginRightLabel, "avz");
            this.marginRightLabel.BackColor = System.Drawing.Color.Transparent;
            this.marginRightLabel.Name = "avz";
            // 
            // marginLeftLabel
            // 
            resources.ApplyResources(this.marginLeftLabel, "avx");
            this.marginLeftLabel.BackColor = System.Drawing.Color.Transparent;
            this.marginLeftLabel.Name = "avx";
            // 
            // marginTopLabel
            // 
            resources.ApplyResources(this.marginTopLabel, "avy");
            this.marginTopLabel.BackColor = System.Drawing.Color.Transparent;
            this.marginTopLabel.Name = "avy";
            // 
            // marginLeftEdit
            // 
            resources.ApplyResources(this.marginLeftEdit, "avs");
            this.marginLeftEdit.BackColor = System.Drawing.Color.Transparent;
            this.marginLeftEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.marginLeftEdit.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.marginLeftEdit.DistanceMin = 0D;
            this.marginLeftEdit.Name = "avs";
            this.marginLeftEdit.ShowCircleCursor = false;
            this.marginLeftEdit.StatusProvider = null;
            this.marginLeftEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MarginDistanceEdit_ValueChanged);
            // 
            // marginTopEdit
            // 
            resources.ApplyResources(this.marginTopEdit, "avt");
            this.marginTopEdit.BackColor = System.Drawing.Color.Transparent;
            this.marginTopEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.marginTopEdit.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.marginTopEdit.DistanceMin = 0D;
            this.marginTopEdit.Name = "avt";
            this.marginTopEdit.ShowCircleCursor = false;
            this.marginTopEdit.StatusProvider = null;
            this.marginTopEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MarginDistanceEdit_ValueChanged);
            // 
            // marginRightEdit
            // 
            resources.ApplyResources(this.marginRightEdit, "avu");
            this.marginRightEdit.BackColor = System.Drawing.Color.Transparent;
            this.marginRightEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.marginRightEdit.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.marginRightEdit.DistanceMin = 0D;
            this.marginRightEdit.Name = "avu";
            this.marginRightEdit.ShowCircleCursor = false;
            this.marginRightEdit.StatusProvider = null;
            this.marginRightEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MarginDistanceEdit_ValueChanged);
            // 
            // marginBottomEdit
            // 
            resources.ApplyResources(this.marginBottomEdit, "avv");
            this.marginBottomEdit.BackColor = System.Drawing.Color.Transparent;
            this.marginBottomEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.marginBottomEdit.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.marginBottomEdit.DistanceMin = 0D;
            this.marginBottomEdit.Name = "avv";
            this.marginBottomEdit.ShowCircleCursor = false;
            this.marginBottomEdit.StatusProvider = null;
            this.marginBottomEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MarginDistanceEdit_ValueChanged);
            // 
            // marginEvenlyRadioButton
            // 
            resources.ApplyResources(this.marginEvenlyRadioButton, "avp");
            this.marginEvenlyRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.marginEvenlyRadioButton.Name = "avp";
            this.marginEvenlyRadioButton.TabStop = true;
            this.marginEvenlyRadioButton.UseVisualStyleBackColor = false;
            this.marginEvenlyRadioButton.CheckedChanged += new System.EventHandler(this.autoMarginCheckBox_CheckedChanged);
            // 
            // marginIndividualRadioButton
            // 
            resources.ApplyResources(this.marginIndividualRadioButton, "avq");
            this.marginIndividualRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.marginIndividualRadioButton.Name = "avq";
            this.marginIndividualRadioButton.TabStop = true;
            this.marginIndividualRadioButton.UseVisualStyleBackColor = false;
            this.marginIndividualRadioButton.CheckedChanged += new System.EventHandler(this.autoMarginCheckBox_CheckedStateChanged);
            // 
            // marginEvenEdit
            // 
            resources.ApplyResources(this.marginEvenEdit, "avr");
            this.marginEvenEdit.BackColor = System.Drawing.Color.Transparent;
            this.marginEvenEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.marginEvenEdit.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.marginEvenEdit.DistanceMin = 0D;
            this.marginEvenEdit.Name = "avr";
            this.marginEvenEdit.ShowCircleCursor = false;
            this.marginEvenEdit.StatusProvider = null;
            this.marginEvenEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.UniformMarginDistanceEdit_ValueChanged);
            // 
            // marginEvenLabel
            // 
            resources.ApplyResources(this.marginEvenLabel, "avw");
            this.marginEvenLabel.BackColor = System.Drawing.Color.Transparent;
            this.marginEvenLabel.Name = "avw";
            // 
            // rowCountEdit
            // 
            this.rowCountEdit.AllowEmptyString = true;
            this.rowCountEdit.AlternateText = "";
            this.rowCountEdit.AlternateValue = 0D;
            resources.ApplyResources(this.rowCountEdit, "aun");
            this.rowCountEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.rowCountEdit.MaxValue = 59D;
            this.rowCountEdit.MinValue = 0D;
            this.rowCountEdit.Name = "aun";
            this.rowCountEdit.NumberOfDecimals = 0;
            this.rowCountEdit.ShowAlternateText = false;
            this.rowCountEdit.ShowTrailingZeros = false;
            this.rowCountEdit.StatusProvider = null;
            this.rowCountEdit.StatusWarningMessage = "";
            this.rowCountEdit.UseEqualToComparision = true;
            this.rowCountEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.sheetRowCountNumericEdit_ValueChanged);
            // 
            // rowCountLabel
            // 
            resources.ApplyResources(this.rowCountLabel, "auo");
            this.rowCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.rowCountLabel.Name = "auo";
            // 
            // columnCountEdit
            // 
            this.columnCountEdit.AllowEmptyString = true;
            this.columnCountEdit.AlternateText = "";
            this.columnCountEdit.AlternateValue = 0D;
            resources.ApplyResources(this.columnCountEdit, "aup");
            this.columnCountEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.columnCountEdit.MaxValue = 59D;
            this.columnCountEdit.MinValue = 0D;
            this.columnCountEdit.Name = "aup";
            this.columnCountEdit.NumberOfDecimals = 0;
            this.columnCountEdit.ShowAlternateText = false;
            this.columnCountEdit.ShowTrailingZeros = false;
            this.columnCountEdit.StatusProvider = null;
            this.columnCountEdit.StatusWarningMessage = "";
            this.columnCountEdit.UseEqualToComparision = true;
            this.columnCountEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.sheetColumnCountNumericEdit_ValueChanged);
            // 
            // columnCountLabel
            // 
            resources.ApplyResources(this.columnCountLabel, "auq");
            this.columnCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.columnCountLabel.Name = "auq";
            // 
            // verticalScaleEdit
            // 
            this.verticalScaleEdit.AllowEmptyString = true;
            this.verticalScaleEdit.AlternateText = "";
            this.verticalScaleEdit.AlternateValue = 0D;
            resources.ApplyResources(this.verticalScaleEdit, "aur");
            this.verticalScaleEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.verticalScaleEdit.MaxValue = 60D;
            this.verticalScaleEdit.MinValue = 0D;
            this.verticalScaleEdit.Name = "aur";
            this.verticalScaleEdit.NumberOfDecimals = 2;
            this.verticalScaleEdit.ShowAlternateText = false;
            this.verticalScaleEdit.ShowTrailingZeros = false;
            this.verticalScaleEdit.StatusProvider = null;
            this.verticalScaleEdit.StatusWarningMessage = "";
            this.verticalScaleEdit.UseEqualToComparision = true;
            this.verticalScaleEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.verticalElevScaleEditor_TextChanged);
            // 
            // verticalScaleLabel
            // 
            resources.ApplyResources(this.verticalScaleLabel, "aus");
            this.verticalScaleLabel.BackColor = System.Drawing.Color.Transparent;
            this.verticalScaleLabel.Name = "aus";
            // 
            // horizontalScaleEdit
            // 
            this.horizontalScaleEdit.AllowEmptyString = true;
            this.horizontalScaleEdit.AlternateText = "";
            this.horizontalScaleEdit.AlternateValue = 0D;
            resources.ApplyResources(this.horizontalScaleEdit, "aut");
            this.horizontalScaleEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.horizontalScaleEdit.MaxValue = 60D;
            this.horizontalScaleEdit.MinValue = 0D;
            this.horizontalScaleEdit.Name = "aut";
            this.horizontalScaleEdit.NumberOfDecimals = 2;
            this.horizontalScaleEdit.ShowAlternateText = false;
            this.horizontalScaleEdit.ShowTrailingZeros = false;
            this.horizontalScaleEdit.StatusProvider = null;
            this.horizontalScaleEdit.StatusWarningMessage = "";
            this.horizontalScaleEdit.UseEqualToComparision = true;
            this.horizontalScaleEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.hStationScaleEditor_TextChanged);
            // 
            // horizontalScaleLabel
            // 
            resources.ApplyResources(this.horizontalScaleLabel, "auu");
            this.horizontalScaleLabel.BackColor = System.Drawing.Color.Transparent;
            this.horizontalScaleLabel.Name = "auu";
            // 
            // datumLineTextLayerControl
            // 
            resources.ApplyResources(this.datumLineTextLayerControl, "aub");
            this.datumLineTextLayerControl.AutoTab = true;
            this.datumLineTextLayerControl.BackColor = System.Drawing.Color.Transparent;
            this.datumLineTextLayerControl.Name = "aub";
            this.datumLineTextLayerControl.UseUndoMarkers = true;
            this.datumLineTextLayerControl.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.deltaTextLayerEntityPicker_SelectedIndexChanged);
            // 
            // datumLineLayerControl
            // 
            resources.ApplyResources(this.datumLineLayerControl, "auc");
            this.datumLineLayerControl.AutoTab = true;
            this.datumLineLayerControl.BackColor = System.Drawing.Color.Transparent;
            this.datumLineLayerControl.Name = "auc";
            this.datumLineLayerControl.UseUndoMarkers = true;
            this.datumLineLayerControl.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.DeltaLineLayerEntityPicker_SelectedIndexChanged);
            // 
            // centerLineLayerControl
            // 
            resources.ApplyResources(this.centerLineLayerControl, "aud");
            this.centerLineLayerControl.AutoTab = true;
            this.centerLineLayerControl.BackColor = System.Drawing.Color.Transparent;
            this.centerLineLayerControl.Name = "aud";
            this.centerLineLayerControl.UseUndoMarkers = true;
            this.centerLineLayerControl.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CrossSectionLayerEntityPicker_SelectedIndexChanged);
            // 
            // stationTextLayerControl
            // 
            resources.ApplyResources(this.stationTextLayerControl, "aue");
            this.stationTextLayerControl.AutoTab = true;
            this.stationTextLayerControl.BackColor = System.Drawing.Color.Transparent;
            this.stationTextLayerControl.Name = "aue";
            this.stationTextLayerControl.UseUndoMarkers = true;
            this.stationTextLayerControl.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.StationLayerEntityPicker_SelectedIndexChanged);
            // 
            // datumLinePrefixTextBox
            // 
            resources.ApplyResources(this.datumLinePrefixTextBox, "auf");
            this.datumLinePrefixTextBox.Name = "auf";
            this.datumLinePrefixTextBox.Leave += new System.EventHandler(this.deltaLengthTextPrefixTextBox_TextChanged);
            // 
            // stationPrefixTextBox
            // 
            resources.ApplyResources(this.stationPrefixTextBox, "aug");
            this.stationPrefixTextBox.Name = "aug";
            this.stationPrefixTextBox.Leave += new System.EventHandler(this.stationTextPrefixTextBox_TextChanged);
            // 
            // stationTextLayerLabel
            // 
            resources.ApplyResources(this.stationTextLayerLabel, "auh");
            this.stationTextLayerLabel.BackColor = System.Drawing.Color.Transparent;
            this.stationTextLayerLabel.Name = "auh";
            // 
            // stationPrefixLabel
            // 
            resources.ApplyResources(this.stationPrefixLabel, "aui");
            this.stationPrefixLabel.BackColor = System.Drawing.Color.Transparent;
            this.stationPrefixLabel.Name = "aui";
            // 
            // centerLineLayerLabel
            // 
            resources.ApplyResources(this.centerLineLayerLabel, "auj");
            this.centerLineLayerLabel.BackColor = System.Drawing.Color.Transparent;
            this.centerLineLayerLabel.Name = "auj";
            // 
            // datumLineLayerLabel
            // 
            resources.ApplyResources(this.datumLineLayerLabel, "auk");
            this.datumLineLayerLabel.BackColor = System.Drawing.Color.Transparent;
            this.datumLineLayerLabel.Name = "auk";
            // 
            // datumLineTextLayerLabel
            // 
            resources.ApplyResources(this.datumLineTextLayerLabel, "aul");
            this.datumLineTextLayerLabel.BackColor = System.Drawing.Color.Transparent;
            this.datumLineTextLayerLabel.Name = "aul";
            // 
            // datumLinePrefixLabel
            // 
            resources.ApplyResources(this.datumLinePrefixLabel, "aum");
            this.datumLinePrefixLabel.BackColor = System.Drawing.Color.Transparent;
            this.datumLinePrefixLabel.Name = "aum";
            // 
            // resultContainer
            // 
            this.resultContainer.Controls.Add(this.sheetCheckedListBox);
            this.resultContainer.Controls.Add(this.sheetListLabel);
            this.resultContainer.Controls.Add(this.transformModeLabel);
            this.resultContainer.Controls.Add(this.applyButton);
            this.resultContainer.Controls.Add(this.selectAllButton);
            this.resultContainer.Controls.Add(this.alignmentSelection);
            this.resultContainer.Controls.Add(this.elevationLabel);
            this.resultContainer.Controls.Add(this.elevationEdit);
            this.resultContainer.Controls.Add(this.alignmentLabel);
            this.resultContainer.Controls.Add(this.alignmentEntity);
            this.resultContainer.Controls.Add(this.surfaceLabel);
            this.resultContainer.Controls.Add(this.surfaceEntity);
            this.resultContainer.Controls.Add(this.stationLabel);
            this.resultContainer.Controls.Add(this.stationEdit);
            this.resultContainer.Controls.Add(this.resultLabel);
            this.resultContainer.Controls.Add(this.resultListView);
            this.resultContainer.Controls.Add(this.marginLabel);
            this.resultContainer.Controls.Add(this.detectButton);
            resources.ApplyResources(this.resultContainer, "bm");
            this.resultContainer.Name = "bm";
            // 
            // sheetCheckedListBox
            // 
            resources.ApplyResources(this.sheetCheckedListBox, "auw");
            this.sheetCheckedListBox.CheckOnClick = true;
            this.sheetCheckedListBox.ContextMenuStrip = this.resultContextMenu;
            this.sheetCheckedListBox.FormattingEnabled = true;
            this.sheetCheckedListBox.Name = "auw";
            this.sheetCheckedListBox.Sorted = true;
            this.sheetCheckedListBox.IntegralHeight = false;
            // 
            // resultContextMenu
            // 
            this.resultContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resultMenuItem1,
            this.resultMenuItem2});
            this.resultContextMenu.Name = "awh";
            resources.ApplyResources(this.resultContextMenu, "awh");
            // 
            // resultMenuItem1
            // 
            this.resultMenuItem1.Name = "awi";
            resources.ApplyResources(this.resultMenuItem1, "awi");
            this.resultMenuItem1.Click += new System.EventHandler(this.OnSelectAll_Click);
            // 
            // resultMenuItem2
            // 
            this.resultMenuItem2.Name = "awj";
            resources.ApplyResources(this.resultMenuItem2, "awj");
            this.resultMenuItem2.Click += new System.EventHandler(this.OnSelectNone_Click);
            // 
            // sheetListLabel
            // 
            resources.ApplyResources(this.sheetListLabel, "auv");
            this.sheetListLabel.BackColor = System.Drawing.Color.Transparent;
            this.sheetListLabel.Name = "auv";
            // 
            // transformModeLabel
            // 
            resources.ApplyResources(this.transformModeLabel, "awd");
            this.transformModeLabel.BackColor = System.Drawing.Color.Transparent;
            this.transformModeLabel.Name = "awd";
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "auy");
            this.applyButton.Name = "auy";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.OnSelectBTN_DLs_Click);
            // 
            // selectAllButton
            // 
            resources.ApplyResources(this.selectAllButton, "auz");
            this.selectAllButton.Name = "auz";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new System.EventHandler(this.OnClearBTN_DLs_Click);
            // 
            // alignmentSelection
            // 
            resources.ApplyResources(this.alignmentSelection, "ava");
            this.alignmentSelection.BackColor = System.Drawing.Color.Transparent;
            this.alignmentSelection.Name = "ava";
            this.alignmentSelection.StatusProvider = null;
            this.alignmentSelection.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnSelectEntityPlanData_ValueChanged);
            this.alignmentSelection.Enter += new System.EventHandler(this.OnFullTransformBTN_On_View_Click);
            this.alignmentSelection.Leave += new System.EventHandler(this.OnFullTransformBTN_Cancel_View_Click);
            // 
            // elevationLabel
            // 
            resources.ApplyResources(this.elevationLabel, "avb");
            this.elevationLabel.BackColor = System.Drawing.Color.Transparent;
            this.elevationLabel.Name = "avb";
            // 
            // elevationEdit
            // 
            resources.ApplyResources(this.elevationEdit, "avc");
            this.elevationEdit.AutoTab = true;
            this.elevationEdit.BackColor = System.Drawing.Color.Transparent;
            this.elevationEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.elevationEdit.FormatProperty.SingleRevolutionMode = 2;
            this.elevationEdit.Name = "avc";
            this.elevationEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnElevationEditValueChanged);
            // 
            // alignmentLabel
            // 
            resources.ApplyResources(this.alignmentLabel, "avd");
            this.alignmentLabel.BackColor = System.Drawing.Color.Transparent;
            this.alignmentLabel.Name = "avd";
            // 
            // alignmentEntity
            // 
            resources.ApplyResources(this.alignmentEntity, "ave");
            this.alignmentEntity.AutoSelect = false;
            this.alignmentEntity.AutoTab = true;
            this.alignmentEntity.AutoTabInGrid = false;
            this.alignmentEntity.BackColor = System.Drawing.Color.Transparent;
            this.alignmentEntity.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.alignmentEntity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Pick;
            this.alignmentEntity.IncludeTypeDescription = true;
            this.alignmentEntity.Name = "ave";
            this.alignmentEntity.ReadOnly = true;
            this.alignmentEntity.StatusProvider = null;
            this.alignmentEntity.TabsNeeded = 0;
            this.alignmentEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnSelectEntityDL1_ValueChanged);
            this.alignmentEntity.Enter += new System.EventHandler(this.OnSelectBTN_CLs_Click);
            this.alignmentEntity.Leave += new System.EventHandler(this.OnClearBTN_CLs_Click);
            // 
            // surfaceLabel
            // 
            resources.ApplyResources(this.surfaceLabel, "avf");
            this.surfaceLabel.BackColor = System.Drawing.Color.Transparent;
            this.surfaceLabel.Name = "avf";
            // 
            // surfaceEntity
            // 
            resources.ApplyResources(this.surfaceEntity, "avg");
            this.surfaceEntity.AutoSelect = false;
            this.surfaceEntity.AutoTab = true;
            this.surfaceEntity.AutoTabInGrid = false;
            this.surfaceEntity.BackColor = System.Drawing.Color.Transparent;
            this.surfaceEntity.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.surfaceEntity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Pick;
            this.surfaceEntity.IncludeTypeDescription = true;
            this.surfaceEntity.Name = "avg";
            this.surfaceEntity.ReadOnly = true;
            this.surfaceEntity.StatusProvider = null;
            this.surfaceEntity.TabsNeeded = 0;
            this.surfaceEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnSelectEntityCL_ValueChanged);
            this.surfaceEntity.Enter += new System.EventHandler(this.OnSelectBTN_CL_Click);
            this.surfaceEntity.Leave += new System.EventHandler(this.OnClearBTN_CL_Click);
            // 
            // stationLabel
            // 
            resources.ApplyResources(this.stationLabel, "avh");
            this.stationLabel.BackColor = System.Drawing.Color.Transparent;
            this.stationLabel.Name = "avh";
            // 
            // stationEdit
            // 
            this.stationEdit.AllowEnterAsInputKey = false;
            resources.ApplyResources(this.stationEdit, "avi");
            this.stationEdit.BackColor = System.Drawing.Color.Transparent;
            this.stationEdit.Name = "avi";
            this.stationEdit.StatusProvider = null;
            this.stationEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnStationEditValueChanged);
            // 
            // resultLabel
            // 
            resources.ApplyResources(this.resultLabel, "ig");
            this.resultLabel.BackColor = System.Drawing.Color.Transparent;
            this.resultLabel.Name = "ig";
            // 
            // resultListView
            // 
            resources.ApplyResources(this.resultListView, "avj");
            this.resultListView.CheckBoxes = true;
            this.resultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.resultColumn1,
            this.resultColumn2,
            this.resultColumn3,
            this.resultColumn4});
            this.resultListView.FullRowSelect = true;
            this.resultListView.GridLines = true;
            this.resultListView.HideSelection = false;
            this.resultListView.MultiSelect = false;
            this.resultListView.Name = "avj";
            this.resultListView.UseCompatibleStateImageBehavior = false;
            this.resultListView.View = System.Windows.Forms.View.Details;
            this.resultListView.SelectedIndexChanged += new System.EventHandler(this.OnSheetListCheckedStateChange);
            this.resultListView.Enter += new System.EventHandler(this.OnSheetListCheckedStateChange);
            this.resultListView.Leave += new System.EventHandler(this.OnSelectLinesFromViewBTN_Click);
            // 
            // resultColumn1
            // 
            resources.ApplyResources(this.resultColumn1, "avk");
            // 
            // resultColumn2
            // 
            resources.ApplyResources(this.resultColumn2, "avl");
            // 
            // resultColumn3
            // 
            resources.ApplyResources(this.resultColumn3, "avm");
            // 
            // resultColumn4
            // 
            resources.ApplyResources(this.resultColumn4, "avn");
            // 
            // marginLabel
            // 
            resources.ApplyResources(this.marginLabel, "avo");
            this.marginLabel.BackColor = System.Drawing.Color.Transparent;
            this.marginLabel.Name = "avo";
            // 
            // detectButton
            // 
            resources.ApplyResources(this.detectButton, "aux");
            this.detectButton.Name = "aux";
            this.detectButton.UseVisualStyleBackColor = true;
            this.detectButton.Click += new System.EventHandler(this.OnFullTransformBTN_Click);
            // 
            // transformContainer
            // 
            this.transformContainer.Controls.Add(this.deletePreviousFiguresCheckBox);
            this.transformContainer.Controls.Add(this.transformLabel);
            this.transformContainer.Controls.Add(this.transformCheckBox);
            resources.ApplyResources(this.transformContainer, "ame");
            this.transformContainer.Name = "ame";
            // 
            // deletePreviousFiguresCheckBox
            // 
            resources.ApplyResources(this.deletePreviousFiguresCheckBox, "awg");
            this.deletePreviousFiguresCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.deletePreviousFiguresCheckBox.Name = "awg";
            this.deletePreviousFiguresCheckBox.UseVisualStyleBackColor = false;
            this.deletePreviousFiguresCheckBox.CheckedChanged += new System.EventHandler(this.OnCheckboxMergeColinearLines_Click);
            // 
            // transformLabel
            // 
            resources.ApplyResources(this.transformLabel, "awb");
            this.transformLabel.BackColor = System.Drawing.Color.Transparent;
            this.transformLabel.Name = "awb";
            // 
            // transformCheckBox
            // 
            resources.ApplyResources(this.transformCheckBox, "awc");
            this.transformCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.transformCheckBox.Name = "awc";
            this.transformCheckBox.UseVisualStyleBackColor = false;
            this.transformCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionCloseTheFormAndDisplayInAllView_Click);
            // 
            // clearButton
            // 
            resources.ApplyResources(this.clearButton, "bi");
            this.clearButton.Name = "bi";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.OnButtonChooseView_Click);
            // 
            // statusProvider
            // 
            this.statusProvider.ContainerControl = this;
            // 
            // explorerBar
            // 
            this.explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.AnimationEnabled = false;
            this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBar.Controls.Add(this.generalContainer);
            this.explorerBar.Controls.Add(this.autoDetectionContainer);
            this.explorerBar.Controls.Add(this.resultContainer);
            this.explorerBar.Controls.Add(this.transformContainer);
            resources.ApplyResources(this.explorerBar, "vu");
            ultraExplorerBarGroup1.Container = this.generalContainer;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 76;
            ultraExplorerBarGroup1.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup1, "m_group1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.autoDetectionContainer;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 77;
            ultraExplorerBarGroup2.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup2, "m_group3");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            ultraExplorerBarGroup3.Container = this.resultContainer;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 78;
            ultraExplorerBarGroup3.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup3.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup3, "m_group5");
            ultraExplorerBarGroup3.ForceApplyResources = "";
            ultraExplorerBarGroup4.Container = this.transformContainer;
            ultraExplorerBarGroup4.Settings.ContainerHeight = 79;
            ultraExplorerBarGroup4.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup4.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup4, "m_group8");
            ultraExplorerBarGroup4.ForceApplyResources = "";
            this.explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4});
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 9;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 9;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 9;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 9;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.explorerBar.GroupSpacing = 10;
            this.explorerBar.Margins.Bottom = 10;
            this.explorerBar.Margins.Left = 10;
            this.explorerBar.Margins.Right = 10;
            this.explorerBar.Margins.Top = 10;
            this.explorerBar.Name = "vu";
            this.explorerBar.ShowDefaultContextMenu = false;
            this.explorerBar.TabStop = false;
            this.explorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.exploreBar_GroupSettingsExpansionIndicatorChanging);
            this.explorerBar.GroupCollapsed += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsedEventHandler(this.exploreBar_GroupExpandedChanged);
            this.explorerBar.GroupExpanded += new Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler(this.exploreBar_GroupExpandedChanged);
            // 
            // TransformCrossSectionSheetTo3DCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.explorerBar);
            this.Name = "TransformCrossSectionSheetTo3DCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.generalContainer.ResumeLayout(false);
            this.generalContainer.PerformLayout();
            this.autoDetectionContainer.ResumeLayout(false);
            this.autoDetectionContainer.PerformLayout();
            this.resultContainer.ResumeLayout(false);
            this.resultContainer.PerformLayout();
            this.resultContextMenu.ResumeLayout(false);
            this.transformContainer.ResumeLayout(false);
            this.transformContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    } // class
}
