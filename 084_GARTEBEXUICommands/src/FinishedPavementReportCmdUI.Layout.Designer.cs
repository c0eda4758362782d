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
            inputContainer = new UltraExplorerBarContainerControl();
            inputLabel1 = new System.Windows.Forms.Label();
            inputNumericEdit = new NumericEdit();
            statusProvider = new StatusProvider(components);
            inputLabel2 = new System.Windows.Forms.Label();
            inputCheckBox = new System.Windows.Forms.CheckBox();
            firstEntityPicker = new CustomComboBoxEntityPicker();
            secondEntityPicker = new CustomComboBoxEntityPicker();
            inputComboBox = new System.Windows.Forms.ComboBox();
            inputLabel3 = new System.Windows.Forms.Label();
            inputLabel4 = new System.Windows.Forms.Label();
            thirdEntityPicker = new CustomComboBoxEntityPicker();
            inputLabel5 = new System.Windows.Forms.Label();
            inputLabel6 = new System.Windows.Forms.Label();
            fourthEntityPicker = new CustomComboBoxEntityPicker();
            optionsContainer = new UltraExplorerBarContainerControl();
            optionsCheckBox1 = new System.Windows.Forms.CheckBox();
            optionsButton = new System.Windows.Forms.Button();
            optionsComboBox = new System.Windows.Forms.ComboBox();
            optionsLabel1 = new System.Windows.Forms.Label();
            optionsRadioButton1 = new System.Windows.Forms.RadioButton();
            optionsRadioButton2 = new System.Windows.Forms.RadioButton();
            optionsLabel2 = new System.Windows.Forms.Label();
            optionsNumericEdit1 = new Brimeto.Vce.UI.Controls.NumericEdit();
            optionsNumericEdit2 = new Brimeto.Vce.UI.Controls.NumericEdit();
            optionsCheckBox2 = new System.Windows.Forms.CheckBox();
            optionsLabel3 = new System.Windows.Forms.Label();
            optionsLabel4 = new System.Windows.Forms.Label();
            stationContainer = new UltraExplorerBarContainerControl();
            stationCheckBox1 = new System.Windows.Forms.CheckBox();
            firstMemberSelection = new MemberSelection();
            stationEdit1 = new StationEdit();
            stationLabel1 = new System.Windows.Forms.Label();
            stationEdit2 = new StationEdit();
            stationLabel2 = new System.Windows.Forms.Label();
            stationCheckBox2 = new System.Windows.Forms.CheckBox();
            stationCheckBox3 = new System.Windows.Forms.CheckBox();
            secondMemberSelection = new MemberSelection();
            stationTextBox = new System.Windows.Forms.TextBox();
            stationLabel3 = new System.Windows.Forms.Label();
            stationCheckBox4 = new System.Windows.Forms.CheckBox();
            stationSelectEntity = new SelectEntity();
            stationLabel4 = new System.Windows.Forms.Label();
            explorerBar = new UltraExplorerBar();
            ButtonPanel.SuspendLayout();
            stationContainer.SuspendLayout();
            inputContainer.SuspendLayout();
            optionsContainer.SuspendLayout();
            ((ISupportInitialize)explorerBar).BeginInit();
            explorerBar.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += new System.EventHandler(OnCancelClick);
            // 
            // Ok
            // 
            resources.ApplyResources(Ok, "Ok");
            Ok.Click += new System.EventHandler(OnOkClick);
            // 
            // inputContainer
            // 
            inputContainer.Controls.Add(inputLabel1);
            inputContainer.Controls.Add(inputNumericEdit);
            inputContainer.Controls.Add(inputLabel2);
            inputContainer.Controls.Add(inputCheckBox);
            inputContainer.Controls.Add(firstEntityPicker);
            inputContainer.Controls.Add(secondEntityPicker);
            inputContainer.Controls.Add(inputComboBox);
            inputContainer.Controls.Add(inputLabel3);
            inputContainer.Controls.Add(inputLabel4);
            inputContainer.Controls.Add(thirdEntityPicker);
            inputContainer.Controls.Add(inputLabel5);
            inputContainer.Controls.Add(inputLabel6);
            inputContainer.Controls.Add(fourthEntityPicker);
            resources.ApplyResources(inputContainer, "bk");
            inputContainer.Name = "bk";
            // 
            // inputLabel1
            // 
            resources.ApplyResources(inputLabel1, "wo");
            inputLabel1.BackColor = System.Drawing.Color.Transparent;
            inputLabel1.Name = "wo";
            // 
            // inputNumericEdit
            // 
            inputNumericEdit.AllowEmptyString = global::a.daw(1) != 0;
            inputNumericEdit.AlternateText = "";
            inputNumericEdit.AlternateValue = global::a.daz(4);
            resources.ApplyResources(inputNumericEdit, "wk");
            inputNumericEdit.AppendUnits = global::a.daw(0) != 0;
            inputNumericEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.Distance;
            inputNumericEdit.MaxValue = global::a.daz(4);
            inputNumericEdit.MinValue = global::a.daz(4);
            inputNumericEdit.Name = "wk";
            inputNumericEdit.NumberOfDecimals = global::a.daw(4);
            inputNumericEdit.ShowAlternateText = global::a.daw(0) != 0;
            inputNumericEdit.ShowTrailingZeros = global::a.daw(0) != 0;
            inputNumericEdit.StatusProvider = statusProvider;
            inputNumericEdit.StatusWarningMessage = "";
            inputNumericEdit.UseEqualToComparision = global::a.daw(1) != 0;
            inputNumericEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnInputNumericEditValueChanged);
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
            // inputCheckBox
            // 
            resources.ApplyResources(inputCheckBox, "wn");
            inputCheckBox.BackColor = System.Drawing.Color.Transparent;
            inputCheckBox.Checked = global::a.daw(1) != 0;
            inputCheckBox.CheckState = CheckState.Checked;
            inputCheckBox.Name = "wn";
            inputCheckBox.UseVisualStyleBackColor = global::a.daw(0) != 0;
            inputCheckBox.CheckedChanged += new System.EventHandler(OnInputCheckBoxCheckedChanged);
            // 
            // firstEntityPicker
            // 
            firstEntityPicker.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(firstEntityPicker, "xa");
            firstEntityPicker.BackColor = System.Drawing.Color.Transparent;
            firstEntityPicker.GetEntities = null;
            firstEntityPicker.Name = "xa";
            firstEntityPicker.SelectOnAdd = global::a.daw(1) != 0;
            firstEntityPicker.StatusProvider = null;
            firstEntityPicker.UseSelectionEngine = global::a.daw(1) != 0;
            firstEntityPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            // 
            // secondEntityPicker
            // 
            secondEntityPicker.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(secondEntityPicker, "xb");
            secondEntityPicker.BackColor = System.Drawing.Color.Transparent;
            secondEntityPicker.GetEntities = null;
            secondEntityPicker.Name = "xb";
            secondEntityPicker.SelectOnAdd = global::a.daw(1) != 0;
            secondEntityPicker.StatusProvider = null;
            secondEntityPicker.UseSelectionEngine = global::a.daw(1) != 0;
            secondEntityPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            // 
            // inputComboBox
            // 
            resources.ApplyResources(inputComboBox, "wt");
            inputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            inputComboBox.FormattingEnabled = global::a.daw(1) != 0;
            inputComboBox.Name = "wt";
            inputComboBox.DropDown += new System.EventHandler(OnInputComboBoxDropDown);
            inputComboBox.DropDownClosed += new System.EventHandler(OnInputComboBoxDropDownClosed);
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
            // thirdEntityPicker
            // 
            thirdEntityPicker.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(thirdEntityPicker, "wa");
            thirdEntityPicker.BackColor = System.Drawing.Color.Transparent;
            thirdEntityPicker.GetEntities = null;
            thirdEntityPicker.Name = "wa";
            thirdEntityPicker.SelectOnAdd = global::a.daw(1) != 0;
            thirdEntityPicker.StatusProvider = null;
            thirdEntityPicker.UseSelectionEngine = global::a.daw(1) != 0;
            thirdEntityPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            thirdEntityPicker.Enter += new System.EventHandler(OnThirdEntityPickerEnter);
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
            // fourthEntityPicker
            // 
            fourthEntityPicker.AllowNone = global::a.daw(0) != 0;
            resources.ApplyResources(fourthEntityPicker, "vw");
            fourthEntityPicker.BackColor = System.Drawing.Color.Transparent;
            fourthEntityPicker.GetEntities = null;
            fourthEntityPicker.Name = "vw";
            fourthEntityPicker.SelectOnAdd = global::a.daw(1) != 0;
            fourthEntityPicker.StatusProvider = null;
            fourthEntityPicker.UseSelectionEngine = global::a.daw(1) != 0;
            fourthEntityPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnEntityPickerValueChanged);
            fourthEntityPicker.Enter += new System.EventHandler(OnFourthEntityPickerEnter);
            // 
            // optionsContainer
            // 
            optionsContainer.AllowDrop = global::a.daw(1) != 0;
            optionsContainer.Controls.Add(optionsCheckBox1);
            optionsContainer.Controls.Add(optionsButton);
            optionsContainer.Controls.Add(optionsComboBox);
            optionsContainer.Controls.Add(optionsLabel1);
            optionsContainer.Controls.Add(optionsRadioButton1);
            optionsContainer.Controls.Add(optionsRadioButton2);
            optionsContainer.Controls.Add(optionsLabel2);
            optionsContainer.Controls.Add(optionsNumericEdit1);
            optionsContainer.Controls.Add(optionsNumericEdit2);
            optionsContainer.Controls.Add(optionsCheckBox2);
            optionsContainer.Controls.Add(optionsLabel3);
            optionsContainer.Controls.Add(optionsLabel4);
            resources.ApplyResources(optionsContainer, "bl");
            optionsContainer.Name = "bl";
            // 
            // optionsCheckBox1
            // 
            resources.ApplyResources(optionsCheckBox1, "xh");
            optionsCheckBox1.BackColor = System.Drawing.Color.Transparent;
            optionsCheckBox1.Name = "xh";
            optionsCheckBox1.UseVisualStyleBackColor = global::a.daw(0) != 0;
            // 
            // optionsButton
            // 
            resources.ApplyResources(optionsButton, "xg");
            optionsButton.Name = "xg";
            optionsButton.UseVisualStyleBackColor = global::a.daw(1) != 0;
            optionsButton.Click += new System.EventHandler(OnOptionsButtonClick);
            // 
            // optionsComboBox
            // 
            resources.ApplyResources(optionsComboBox, "xd");
            optionsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            optionsComboBox.FormattingEnabled = global::a.daw(1) != 0;
            optionsComboBox.Name = "xd";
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
            optionsRadioButton1.CheckedChanged += new System.EventHandler(OnOptionsRadioButton1CheckedChanged);
            // 
            // optionsRadioButton2
            // 
            resources.ApplyResources(optionsRadioButton2, "wg");
            optionsRadioButton2.BackColor = System.Drawing.Color.Transparent;
            optionsRadioButton2.Checked = global::a.daw(1) != 0;
            optionsRadioButton2.Name = "wg";
            optionsRadioButton2.TabStop = global::a.daw(1) != 0;
            optionsRadioButton2.UseVisualStyleBackColor = global::a.daw(0) != 0;
            optionsRadioButton2.CheckedChanged += new System.EventHandler(OnOptionsRadioButton2CheckedChanged);
            // 
            // optionsLabel2
            // 
            resources.ApplyResources(optionsLabel2, "ws");
            optionsLabel2.BackColor = System.Drawing.Color.Transparent;
            optionsLabel2.Name = "ws";
            // 
            // optionsNumericEdit1
            // 
            optionsNumericEdit1.AllowEmptyString = global::a.daw(1) != 0;
            optionsNumericEdit1.AlternateText = "";
            optionsNumericEdit1.AlternateValue = global::a.daz(4);
            resources.ApplyResources(optionsNumericEdit1, "wl");
            optionsNumericEdit1.AppendUnits = global::a.daw(0) != 0;
            optionsNumericEdit1.InputMethod = Brimeto.Sdk.UI.InputMethod.Distance;
            optionsNumericEdit1.MaxValue = global::a.daz(4);
            optionsNumericEdit1.MinValue = global::a.daz(4);
            optionsNumericEdit1.Name = "wl";
            optionsNumericEdit1.NumberOfDecimals = global::a.daw(4);
            optionsNumericEdit1.ShowAlternateText = global::a.daw(0) != 0;
            optionsNumericEdit1.ShowTrailingZeros = global::a.daw(0) != 0;
            optionsNumericEdit1.StatusProvider = statusProvider;
            optionsNumericEdit1.StatusWarningMessage = "";
            optionsNumericEdit1.UseEqualToComparision = global::a.daw(1) != 0;
            optionsNumericEdit1.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnOptionsNumericEdit1ValueChanged);
            // 
            // optionsNumericEdit2
            // 
            optionsNumericEdit2.AllowEmptyString = global::a.daw(1) != 0;
            optionsNumericEdit2.AlternateText = "";
            optionsNumericEdit2.AlternateValue = global::a.daz(4);
            resources.ApplyResources(optionsNumericEdit2, "wm");
            optionsNumericEdit2.AppendUnits = global::a.daw(0) != 0;
            optionsNumericEdit2.InputMethod = Brimeto.Sdk.UI.InputMethod.Distance;
            optionsNumericEdit2.MaxValue = global::a.daz(4);
            optionsNumericEdit2.MinValue = global::a.daz(4);
            optionsNumericEdit2.Name = "wm";
            optionsNumericEdit2.NumberOfDecimals = global::a.daw(4);
            optionsNumericEdit2.ShowAlternateText = global::a.daw(0) != 0;
            optionsNumericEdit2.ShowTrailingZeros = global::a.daw(0) != 0;
            optionsNumericEdit2.StatusProvider = statusProvider;
            optionsNumericEdit2.StatusWarningMessage = "";
            optionsNumericEdit2.UseEqualToComparision = global::a.daw(1) != 0;
            optionsNumericEdit2.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnOptionsNumericEdit2ValueChanged);
            // 
            // optionsCheckBox2
            // 
            resources.ApplyResources(optionsCheckBox2, "wc");
            optionsCheckBox2.BackColor = System.Drawing.Color.Transparent;
            optionsCheckBox2.Name = "wc";
            optionsCheckBox2.UseVisualStyleBackColor = global::a.daw(0) != 0;
            optionsCheckBox2.CheckedChanged += new System.EventHandler(OnOptionsCheckBox2CheckedChanged);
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
            // stationContainer
            // 
            stationContainer.Controls.Add(stationCheckBox1);
            stationContainer.Controls.Add(firstMemberSelection);
            stationContainer.Controls.Add(stationEdit1);
            stationContainer.Controls.Add(stationLabel1);
            stationContainer.Controls.Add(stationEdit2);
            stationContainer.Controls.Add(stationLabel2);
            stationContainer.Controls.Add(stationCheckBox2);
            stationContainer.Controls.Add(stationCheckBox3);
            stationContainer.Controls.Add(secondMemberSelection);
            stationContainer.Controls.Add(stationTextBox);
            stationContainer.Controls.Add(stationLabel3);
            stationContainer.Controls.Add(stationCheckBox4);
            stationContainer.Controls.Add(stationSelectEntity);
            stationContainer.Controls.Add(stationLabel4);
            resources.ApplyResources(stationContainer, "bm");
            stationContainer.Name = "bm";
            // 
            // stationCheckBox1
            // 
            resources.ApplyResources(stationCheckBox1, "xe");
            stationCheckBox1.BackColor = System.Drawing.Color.Transparent;
            stationCheckBox1.Name = "xe";
            stationCheckBox1.UseVisualStyleBackColor = global::a.daw(0) != 0;
            stationCheckBox1.CheckedChanged += new System.EventHandler(OnStationCheckBox1CheckedChanged);
            // 
            // firstMemberSelection
            // 
            resources.ApplyResources(firstMemberSelection, "xf");
            firstMemberSelection.BackColor = System.Drawing.Color.Transparent;
            firstMemberSelection.Name = "xf";
            firstMemberSelection.StatusProvider = statusProvider;
            firstMemberSelection.UseLocalSelection = global::a.daw(1) != 0;
            // 
            // stationEdit1
            // 
            stationEdit1.AllowEnterAsInputKey = global::a.daw(0) != 0;
            resources.ApplyResources(stationEdit1, "wz");
            stationEdit1.BackColor = System.Drawing.Color.Transparent;
            stationEdit1.Name = "wz";
            stationEdit1.StatusProvider = null;
            stationEdit1.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnStationEditValueChanged);
            // 
            // stationLabel1
            // 
            resources.ApplyResources(stationLabel1, "wy");
            stationLabel1.BackColor = System.Drawing.Color.Transparent;
            stationLabel1.Name = "wy";
            // 
            // stationEdit2
            // 
            stationEdit2.AllowEnterAsInputKey = global::a.daw(0) != 0;
            resources.ApplyResources(stationEdit2, "wx");
            stationEdit2.BackColor = System.Drawing.Color.Transparent;
            stationEdit2.Name = "wx";
            stationEdit2.StatusProvider = null;
            stationEdit2.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnStationEditValueChanged);
            // 
            // stationLabel2
            // 
            resources.ApplyResources(stationLabel2, "ww");
            stationLabel2.BackColor = System.Drawing.Color.Transparent;
            stationLabel2.Name = "ww";
            // 
            // stationCheckBox2
            // 
            resources.ApplyResources(stationCheckBox2, "wv");
            stationCheckBox2.BackColor = System.Drawing.Color.Transparent;
            stationCheckBox2.Name = "wv";
            stationCheckBox2.UseVisualStyleBackColor = global::a.daw(0) != 0;
            stationCheckBox2.CheckedChanged += new System.EventHandler(OnStationCheckBox2CheckedChanged);
            // 
            // stationCheckBox3
            // 
            resources.ApplyResources(stationCheckBox3, "wr");
            stationCheckBox3.BackColor = System.Drawing.Color.Transparent;
            stationCheckBox3.Name = "wr";
            stationCheckBox3.UseVisualStyleBackColor = global::a.daw(0) != 0;
            stationCheckBox3.CheckedChanged += new System.EventHandler(OnStationCheckBox3CheckedChanged);
            // 
            // secondMemberSelection
            // 
            resources.ApplyResources(secondMemberSelection, "wb");
            secondMemberSelection.BackColor = System.Drawing.Color.Transparent;
            secondMemberSelection.Name = "wb";
            secondMemberSelection.StatusProvider = statusProvider;
            secondMemberSelection.UseLocalSelection = global::a.daw(1) != 0;
            // 
            // stationTextBox
            // 
            stationTextBox.AcceptsReturn = global::a.daw(1) != 0;
            resources.ApplyResources(stationTextBox, "wi");
            stationTextBox.Name = "wi";
            // 
            // stationLabel3
            // 
            resources.ApplyResources(stationLabel3, "wj");
            stationLabel3.BackColor = System.Drawing.Color.Transparent;
            stationLabel3.Name = "wj";
            // 
            // stationCheckBox4
            // 
            resources.ApplyResources(stationCheckBox4, "vy");
            stationCheckBox4.BackColor = System.Drawing.Color.Transparent;
            stationCheckBox4.Name = "vy";
            stationCheckBox4.UseVisualStyleBackColor = global::a.daw(1) != 0;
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
            stationSelectEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(OnStationSelectEntityValueChanged);
            // 
            // stationLabel4
            // 
            resources.ApplyResources(stationLabel4, "wp");
            stationLabel4.BackColor = System.Drawing.Color.Transparent;
            stationLabel4.Name = "wp";
            // 
            // explorerBar
            // 
            explorerBar.AcceptsFocus = DefaultableBoolean.False;
            explorerBar.AnimationEnabled = false;
            explorerBar.BorderStyle = UIElementBorderStyle.None;
            explorerBar.Controls.Add(optionsContainer);
            explorerBar.Controls.Add(inputContainer);
            explorerBar.Controls.Add(stationContainer);
            resources.ApplyResources(explorerBar, "vu");
            // 
            // inputGroup
            // 
            inputGroup.Container = inputContainer;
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
            optionsGroup.Container = optionsContainer;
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
            stationGroup.Container = stationContainer;
            stationGroup.Settings.ContainerHeight = global::a.daw(49);
            stationGroup.Settings.HeaderVisible = DefaultableBoolean.True;
            stationGroup.Settings.ItemAreaInnerMargins.Bottom = global::a.daw(9);
            stationGroup.Settings.ItemAreaInnerMargins.Left = global::a.daw(9);
            stationGroup.Settings.ItemAreaInnerMargins.Right = global::a.daw(9);
            stationGroup.Settings.ItemAreaInnerMargins.Top = global::a.daw(9);
            stationGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            stationGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(stationGroup, "p");
            explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
            inputGroup,
            optionsGroup,
            stationGroup});
            explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = global::a.daw(9);
            explorerBar.GroupSettings.ItemAreaInnerMargins.Left = global::a.daw(9);
            explorerBar.GroupSettings.ItemAreaInnerMargins.Right = global::a.daw(9);
            explorerBar.GroupSettings.ItemAreaInnerMargins.Top = global::a.daw(9);
            explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = global::a.daw(0);
            explorerBar.GroupSettings.ItemAreaOuterMargins.Left = global::a.daw(0);
            explorerBar.GroupSettings.ItemAreaOuterMargins.Right = global::a.daw(0);
            explorerBar.GroupSettings.ItemAreaOuterMargins.Top = global::a.daw(0);
            explorerBar.GroupSpacing = global::a.daw(10);
            explorerBar.Margins.Bottom = global::a.daw(10);
            explorerBar.Margins.Left = global::a.daw(10);
            explorerBar.Margins.Right = global::a.daw(10);
            explorerBar.Margins.Top = global::a.daw(10);
            explorerBar.Name = "vu";
            explorerBar.SettingsKey = "";
            explorerBar.ShowDefaultContextMenu = global::a.daw(0) != 0;
            explorerBar.TabStop = global::a.daw(0) != 0;
            explorerBar.GroupCollapsing += new GroupCollapsingEventHandler(OnExplorerBarGroupCollapsing);
            // 
            // FinishedPavementReportCmdUI
            // 
            AcceptButton = Ok;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel;
            Controls.Add(explorerBar);
            Name = "FinishedPavementReportCmdUI";
            Controls.SetChildIndex(ButtonPanel, global::a.daw(0));
            Controls.SetChildIndex(explorerBar, global::a.daw(0));
            ButtonPanel.ResumeLayout(global::a.daw(0) != 0);
            ((ISupportInitialize)explorerBar).EndInit();
            explorerBar.ResumeLayout(global::a.daw(0) != 0);
            stationContainer.ResumeLayout(global::a.daw(0) != 0);
            stationContainer.PerformLayout();
            inputContainer.ResumeLayout(global::a.daw(0) != 0);
            inputContainer.PerformLayout();
            optionsContainer.ResumeLayout(global::a.daw(0) != 0);
            optionsContainer.PerformLayout();
            ResumeLayout(global::a.daw(0) != 0);
        }

    }
}
