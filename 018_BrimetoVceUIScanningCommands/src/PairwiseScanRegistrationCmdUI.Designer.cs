using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Scanning;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Reports;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;

namespace Brimeto.Vce.UI.ScanningCommands
{
	public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
	{
		#region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PairwiseScanRegistrationCmdUI));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance(null, 1);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("Office2010", 2);
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ucp_stationSettingsPanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tlp_upperPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_registrationMethod = new System.Windows.Forms.TableLayoutPanel();
            this.se_registrationEntity = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.cb_registrationMethod = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.scanTypeAGrid = new System.Windows.Forms.DataGridView();
            this.colScanTypeAStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScanTypeAState = new System.Windows.Forms.DataGridViewImageColumn();
            this.scanTypeBGrid = new System.Windows.Forms.DataGridView();
            this.colScanTypeBStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScanTypeBState = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_swapScanTypes = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tlp_referenceMethod = new System.Windows.Forms.TableLayoutPanel();
            this.cb_referenceMethod = new System.Windows.Forms.ComboBox();
            this.se_referenceEntity = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.ucp_newScansPanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tlp_stationListPanel = new System.Windows.Forms.TableLayoutPanel();
            this.b_showNewScans = new Infragistics.Win.Misc.UltraButton();
            this.b_showScanSetup = new Infragistics.Win.Misc.UltraButton();
            this.tlp_showNewScansPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cb_CheckAllScans = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tlp_scanPointPairs = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.scanPointPair1 = new ScanPointPair();
            this.scanPointPair2 = new ScanPointPair();
            this.scanPointPair3 = new ScanPointPair();
            this.b_pickPair1 = new System.Windows.Forms.Button();
            this.b_pickPair2 = new System.Windows.Forms.Button();
            this.b_pickPair3 = new System.Windows.Forms.Button();
            this.b_resetPair1 = new System.Windows.Forms.Button();
            this.b_resetPair2 = new System.Windows.Forms.Button();
            this.b_resetPair3 = new System.Windows.Forms.Button();
            this.lbl_newScanMessage = new Infragistics.Win.Misc.UltraLabel();
            this.ucp_resultPanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tlp_resultsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rb_scanType2_ResultBar = new ResultBar();
            this.rb_scanType1_ResultBar = new ResultBar();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.b_showResultMessages = new System.Windows.Forms.Button();
            this.uci_statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.uci_appStylist = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.uex_scansViewPanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.tmr_update = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.scanPairs_BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ButtonPanel.SuspendLayout();
            this.tlp_upperPanel.SuspendLayout();
            this.tlp_registrationMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scanTypeAGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanTypeBGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.tlp_referenceMethod.SuspendLayout();
            this.tlp_stationListPanel.SuspendLayout();
            this.tlp_showNewScansPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_CheckAllScans)).BeginInit();
            this.tlp_scanPointPairs.SuspendLayout();
            this.tlp_resultsLayoutPanel.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uex_scansViewPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanPairs_BindingSource)).BeginInit();
            this.SuspendLayout();
            // ButtonPanel
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // Cancel
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.bu_cancelButton_Click);
            // Ok
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.bu_okButton_Click);
            // ucp_stationSettingsPanel
            resources.ApplyResources(this.ucp_stationSettingsPanel, "ucp_stationSettingsPanel");
            this.ucp_stationSettingsPanel.Controls.Add(this.tlp_upperPanel);
            this.ucp_stationSettingsPanel.Name = "ucp_stationSettingsPanel";
            // tlp_upperPanel
            this.tlp_upperPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tlp_upperPanel, "tlp_upperPanel");
            this.tlp_upperPanel.Controls.Add(this.tlp_registrationMethod, 0, 5);
            this.tlp_upperPanel.Controls.Add(this.label1, 0, 0);
            this.tlp_upperPanel.Controls.Add(this.scanTypeAGrid, 0, 2);
            this.tlp_upperPanel.Controls.Add(this.scanTypeBGrid, 0, 4);
            this.tlp_upperPanel.Controls.Add(this.panel1, 0, 3);
            this.tlp_upperPanel.Controls.Add(this.tlp_referenceMethod, 0, 1);
            this.tlp_upperPanel.Name = "tlp_upperPanel";
            // tlp_registrationMethod
            resources.ApplyResources(this.tlp_registrationMethod, "tlp_registrationMethod");
            this.tlp_registrationMethod.Controls.Add(this.se_registrationEntity, 1, 0);
            this.tlp_registrationMethod.Controls.Add(this.cb_registrationMethod, 0, 0);
            this.tlp_registrationMethod.Name = "tlp_registrationMethod";
            // se_registrationEntity
            resources.ApplyResources(this.se_registrationEntity, "se_registrationEntity");
            this.se_registrationEntity.AutoSelect = false;
            this.se_registrationEntity.AutoTabInGrid = false;
            this.se_registrationEntity.BackColor = System.Drawing.Color.Transparent;
            this.se_registrationEntity.BackColorTextBox = System.Drawing.SystemColors.Control;
            this.se_registrationEntity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Default;
            this.se_registrationEntity.IncludeTypeDescription = false;
            this.se_registrationEntity.MaxIconRatio = 1D;
            this.se_registrationEntity.Name = "se_registrationEntity";
            this.se_registrationEntity.ReadOnly = true;
            this.se_registrationEntity.ShowText = false;
            this.se_registrationEntity.StatusProvider = null;
            this.se_registrationEntity.TabsNeeded = 0;
            this.se_registrationEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnRegistrationEntityChanged);
            // cb_registrationMethod
            resources.ApplyResources(this.cb_registrationMethod, "cb_registrationMethod");
            this.cb_registrationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_registrationMethod.FormattingEnabled = true;
            this.cb_registrationMethod.Name = "cb_registrationMethod";
            this.cb_registrationMethod.SelectedIndexChanged += new System.EventHandler(this.OnRegistrationMethodChanged);
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // scanTypeAGrid
            this.scanTypeAGrid.AllowUserToAddRows = false;
            this.scanTypeAGrid.AllowUserToDeleteRows = false;
            this.scanTypeAGrid.AllowUserToResizeRows = false;
            this.scanTypeAGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.scanTypeAGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scanTypeAGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.scanTypeAGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scanTypeAGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScanTypeAStation,
            this.colScanTypeAState});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.scanTypeAGrid.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.scanTypeAGrid, "scanTypeAGrid");
            this.scanTypeAGrid.Name = "scanTypeAGrid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scanTypeAGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.scanTypeAGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.scanTypeAGrid.RowTemplate.Height = 24;
            this.scanTypeAGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.scanTypeAGrid.TabStop = false;
            this.scanTypeAGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnScanTypeAGridCellContentClick);
            this.scanTypeAGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnScanTypeAGridCellMouseDown);
            this.scanTypeAGrid.SelectionChanged += new System.EventHandler(this.OnScanTypeAGridSelectionChanged);
            // colScanTypeAStation
            this.colScanTypeAStation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colScanTypeAStation.DataPropertyName = "Name";
            resources.ApplyResources(this.colScanTypeAStation, "colScanTypeAStation");
            this.colScanTypeAStation.Name = "colScanTypeAStation";
            this.colScanTypeAStation.ReadOnly = true;
            this.colScanTypeAStation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // colScanTypeAState
            resources.ApplyResources(this.colScanTypeAState, "colScanTypeAState");
            this.colScanTypeAState.Name = "colScanTypeAState";
            this.colScanTypeAState.ReadOnly = true;
            // scanTypeBGrid
            this.scanTypeBGrid.AllowUserToAddRows = false;
            this.scanTypeBGrid.AllowUserToDeleteRows = false;
            this.scanTypeBGrid.AllowUserToResizeRows = false;
            this.scanTypeBGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.scanTypeBGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scanTypeBGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.scanTypeBGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scanTypeBGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScanTypeBStation,
            this.colScanTypeBState});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.scanTypeBGrid.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.scanTypeBGrid, "scanTypeBGrid");
            this.scanTypeBGrid.Name = "scanTypeBGrid";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scanTypeBGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.scanTypeBGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.scanTypeBGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.scanTypeBGrid.TabStop = false;
            this.scanTypeBGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnScanTypeBGridCellContentClick);
            this.scanTypeBGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnScanTypeBGridCellMouseDown);
            this.scanTypeBGrid.SelectionChanged += new System.EventHandler(this.OnScanTypeBGridSelectionChanged);
            // colScanTypeBStation
            this.colScanTypeBStation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colScanTypeBStation.DataPropertyName = "Name";
            this.colScanTypeBStation.FillWeight = 80F;
            resources.ApplyResources(this.colScanTypeBStation, "colScanTypeBStation");
            this.colScanTypeBStation.Name = "colScanTypeBStation";
            this.colScanTypeBStation.ReadOnly = true;
            this.colScanTypeBStation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // colScanTypeBState
            resources.ApplyResources(this.colScanTypeBState, "colScanTypeBState");
            this.colScanTypeBState.Name = "colScanTypeBState";
            this.colScanTypeBState.ReadOnly = true;
            // panel1
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.b_swapScanTypes);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Name = "panel1";
            // b_swapScanTypes
            resources.ApplyResources(this.b_swapScanTypes, "b_swapScanTypes");
            appearance5.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(123)))), ((int)(((byte)(0)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.b_swapScanTypes.Appearance = appearance5;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance7.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(123)))), ((int)(((byte)(0)))));
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.b_swapScanTypes.Appearances.Add(appearance6);
            this.b_swapScanTypes.Appearances.Add(appearance7);
            this.b_swapScanTypes.Name = "b_swapScanTypes";
            this.b_swapScanTypes.Click += new System.EventHandler(this.OnSwapScanTypesClick);
            this.b_swapScanTypes.Enter += new System.EventHandler(this.OnSwapScanTypesEnter);
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // tlp_referenceMethod
            resources.ApplyResources(this.tlp_referenceMethod, "tlp_referenceMethod");
            this.tlp_referenceMethod.Controls.Add(this.cb_referenceMethod, 0, 0);
            this.tlp_referenceMethod.Controls.Add(this.se_referenceEntity, 1, 0);
            this.tlp_referenceMethod.Name = "tlp_referenceMethod";
            // cb_referenceMethod
            resources.ApplyResources(this.cb_referenceMethod, "cb_referenceMethod");
            this.cb_referenceMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_referenceMethod.FormattingEnabled = true;
            this.cb_referenceMethod.Name = "cb_referenceMethod";
            this.cb_referenceMethod.SelectedIndexChanged += new System.EventHandler(this.OnReferenceMethodChanged);
            // se_referenceEntity
            resources.ApplyResources(this.se_referenceEntity, "se_referenceEntity");
            this.se_referenceEntity.AutoSelect = false;
            this.se_referenceEntity.AutoTabInGrid = false;
            this.se_referenceEntity.BackColor = System.Drawing.Color.Transparent;
            this.se_referenceEntity.BackColorTextBox = System.Drawing.SystemColors.Control;
            this.se_referenceEntity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Default;
            this.se_referenceEntity.IncludeTypeDescription = false;
            this.se_referenceEntity.MaxIconRatio = 1D;
            this.se_referenceEntity.Name = "se_referenceEntity";
            this.se_referenceEntity.ReadOnly = true;
            this.se_referenceEntity.ShowText = false;
            this.se_referenceEntity.StatusProvider = null;
            this.se_referenceEntity.TabsNeeded = 0;
            this.se_referenceEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnReferenceEntityChanged);
            // ucp_newScansPanel
            resources.ApplyResources(this.ucp_newScansPanel, "ucp_newScansPanel");
            this.ucp_newScansPanel.Controls.Add(this.tlp_stationListPanel);
            this.ucp_newScansPanel.Name = "ucp_newScansPanel";
            // tlp_stationListPanel
            resources.ApplyResources(this.tlp_stationListPanel, "tlp_stationListPanel");
            this.tlp_stationListPanel.Controls.Add(this.b_showNewScans, 0, 0);
            this.tlp_stationListPanel.Controls.Add(this.b_showScanSetup, 0, 3);
            this.tlp_stationListPanel.Controls.Add(this.tlp_showNewScansPanel, 0, 2);
            this.tlp_stationListPanel.Controls.Add(this.lbl_newScanMessage, 0, 1);
            this.tlp_stationListPanel.Name = "tlp_stationListPanel";
            // b_showNewScans
            resources.ApplyResources(this.b_showNewScans, "b_showNewScans");
            this.b_showNewScans.Name = "b_showNewScans";
            this.b_showNewScans.Click += new System.EventHandler(this.OnShowNewScans);
            // b_showScanSetup
            resources.ApplyResources(this.b_showScanSetup, "b_showScanSetup");
            this.b_showScanSetup.Name = "b_showScanSetup";
            this.b_showScanSetup.Click += new System.EventHandler(this.OnShowMissionSetupDlg);
            // tlp_showNewScansPanel
            resources.ApplyResources(this.tlp_showNewScansPanel, "tlp_showNewScansPanel");
            this.tlp_showNewScansPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tlp_showNewScansPanel.Controls.Add(this.cb_CheckAllScans, 0, 0);
            this.tlp_showNewScansPanel.Controls.Add(this.tlp_scanPointPairs, 0, 1);
            this.tlp_showNewScansPanel.Name = "tlp_showNewScansPanel";
            // cb_CheckAllScans
            resources.ApplyResources(this.cb_CheckAllScans, "cb_CheckAllScans");
            this.cb_CheckAllScans.Name = "cb_CheckAllScans";
            this.cb_CheckAllScans.CheckedValueChanged += new System.EventHandler(this.OnScanListChanged);
            // tlp_scanPointPairs
            resources.ApplyResources(this.tlp_scanPointPairs, "tlp_scanPointPairs");
            this.tlp_scanPointPairs.Controls.Add(this.ultraLabel1, 0, 0);
            this.tlp_scanPointPairs.Controls.Add(this.ultraLabel2, 0, 1);
            this.tlp_scanPointPairs.Controls.Add(this.ultraLabel3, 0, 2);
            this.tlp_scanPointPairs.Controls.Add(this.scanPointPair1, 1, 0);
            this.tlp_scanPointPairs.Controls.Add(this.scanPointPair2, 1, 1);
            this.tlp_scanPointPairs.Controls.Add(this.scanPointPair3, 1, 2);
            this.tlp_scanPointPairs.Controls.Add(this.b_pickPair1, 2, 0);
            this.tlp_scanPointPairs.Controls.Add(this.b_pickPair2, 2, 1);
            this.tlp_scanPointPairs.Controls.Add(this.b_pickPair3, 2, 2);
            this.tlp_scanPointPairs.Controls.Add(this.b_resetPair1, 3, 0);
            this.tlp_scanPointPairs.Controls.Add(this.b_resetPair2, 3, 1);
            this.tlp_scanPointPairs.Controls.Add(this.b_resetPair3, 3, 2);
            this.tlp_scanPointPairs.Name = "tlp_scanPointPairs";
            // ultraLabel1
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // ultraLabel2
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // ultraLabel3
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // scanPointPair1
            resources.ApplyResources(this.scanPointPair1, "scanPointPair1");
            this.scanPointPair1.FromEnabled = true;
            this.scanPointPair1.FromViewGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.scanPointPair1.Name = "scanPointPair1";
            this.scanPointPair1.ToEnabled = true;
            this.scanPointPair1.ToViewGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            // scanPointPair2
            resources.ApplyResources(this.scanPointPair2, "scanPointPair2");
            this.scanPointPair2.FromEnabled = true;
            this.scanPointPair2.FromViewGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.scanPointPair2.Name = "scanPointPair2";
            this.scanPointPair2.ToEnabled = true;
            this.scanPointPair2.ToViewGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            // scanPointPair3
            resources.ApplyResources(this.scanPointPair3, "scanPointPair3");
            this.scanPointPair3.FromEnabled = true;
            this.scanPointPair3.FromViewGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.scanPointPair3.Name = "scanPointPair3";
            this.scanPointPair3.ToEnabled = true;
            this.scanPointPair3.ToViewGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            // b_pickPair1
            resources.ApplyResources(this.b_pickPair1, "b_pickPair1");
            this.b_pickPair1.Name = "b_pickPair1";
            this.toolTip.SetToolTip(this.b_pickPair1, resources.GetString("b_pickPair1.ToolTip"));
            this.b_pickPair1.UseVisualStyleBackColor = true;
            this.b_pickPair1.Click += new System.EventHandler(this.OnPickPair1Click);
            // b_pickPair2
            resources.ApplyResources(this.b_pickPair2, "b_pickPair2");
            this.b_pickPair2.Name = "b_pickPair2";
            this.toolTip.SetToolTip(this.b_pickPair2, resources.GetString("b_pickPair2.ToolTip"));
            this.b_pickPair2.UseVisualStyleBackColor = true;
            this.b_pickPair2.Click += new System.EventHandler(this.OnPickPair2Click);
            // b_pickPair3
            resources.ApplyResources(this.b_pickPair3, "b_pickPair3");
            this.b_pickPair3.Name = "b_pickPair3";
            this.toolTip.SetToolTip(this.b_pickPair3, resources.GetString("b_pickPair3.ToolTip"));
            this.b_pickPair3.UseVisualStyleBackColor = true;
            this.b_pickPair3.Click += new System.EventHandler(this.OnPickPair3Click);
            // b_resetPair1
            resources.ApplyResources(this.b_resetPair1, "b_resetPair1");
            this.b_resetPair1.Name = "b_resetPair1";
            this.toolTip.SetToolTip(this.b_resetPair1, resources.GetString("b_resetPair1.ToolTip"));
            this.b_resetPair1.UseVisualStyleBackColor = true;
            this.b_resetPair1.Click += new System.EventHandler(this.OnResetPair1Click);
            // b_resetPair2
            resources.ApplyResources(this.b_resetPair2, "b_resetPair2");
            this.b_resetPair2.Name = "b_resetPair2";
            this.toolTip.SetToolTip(this.b_resetPair2, resources.GetString("b_resetPair2.ToolTip"));
            this.b_resetPair2.UseVisualStyleBackColor = true;
            this.b_resetPair2.Click += new System.EventHandler(this.OnResetPair2Click);
            // b_resetPair3
            resources.ApplyResources(this.b_resetPair3, "b_resetPair3");
            this.b_resetPair3.Name = "b_resetPair3";
            this.toolTip.SetToolTip(this.b_resetPair3, resources.GetString("b_resetPair3.ToolTip"));
            this.b_resetPair3.UseVisualStyleBackColor = true;
            this.b_resetPair3.Click += new System.EventHandler(this.OnResetPair3Click);
            // lbl_newScanMessage
            resources.ApplyResources(this.lbl_newScanMessage, "lbl_newScanMessage");
            this.lbl_newScanMessage.Name = "lbl_newScanMessage";
            // ucp_resultPanel
            resources.ApplyResources(this.ucp_resultPanel, "ucp_resultPanel");
            this.ucp_resultPanel.Controls.Add(this.tlp_resultsLayoutPanel);
            this.ucp_resultPanel.Name = "ucp_resultPanel";
            // tlp_resultsLayoutPanel
            resources.ApplyResources(this.tlp_resultsLayoutPanel, "tlp_resultsLayoutPanel");
            this.tlp_resultsLayoutPanel.Controls.Add(this.rb_scanType2_ResultBar, 0, 1);
            this.tlp_resultsLayoutPanel.Controls.Add(this.rb_scanType1_ResultBar, 0, 2);
            this.tlp_resultsLayoutPanel.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tlp_resultsLayoutPanel.Name = "tlp_resultsLayoutPanel";
            // rb_scanType2_ResultBar
            resources.ApplyResources(this.rb_scanType2_ResultBar, "rb_scanType2_ResultBar");
            this.rb_scanType2_ResultBar.BestValue = ResultBar.Results.Lower;
            this.rb_scanType2_ResultBar.Name = "rb_scanType2_ResultBar";
            this.rb_scanType2_ResultBar.Value1 = ((System.Tuple<int, double>)(resources.GetObject("rb_scanType2_ResultBar.Value1")));
            this.rb_scanType2_ResultBar.Value2 = ((System.Tuple<int, double>)(resources.GetObject("rb_scanType2_ResultBar.Value2")));
            this.rb_scanType2_ResultBar.WorstValue = ResultBar.Results.Lower;
            // rb_scanType1_ResultBar
            resources.ApplyResources(this.rb_scanType1_ResultBar, "rb_scanType1_ResultBar");
            this.rb_scanType1_ResultBar.BestValue = ResultBar.Results.Lower;
            this.rb_scanType1_ResultBar.Name = "rb_scanType1_ResultBar";
            this.rb_scanType1_ResultBar.Value1 = ((System.Tuple<int, double>)(resources.GetObject("rb_scanType1_ResultBar.Value1")));
            this.rb_scanType1_ResultBar.Value2 = ((System.Tuple<int, double>)(resources.GetObject("rb_scanType1_ResultBar.Value2")));
            this.rb_scanType1_ResultBar.WorstValue = ResultBar.Results.Lower;
            // tableLayoutPanel6
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.b_showResultMessages, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // b_showResultMessages
            resources.ApplyResources(this.b_showResultMessages, "b_showResultMessages");
            this.b_showResultMessages.Name = "b_showResultMessages";
            this.toolTip.SetToolTip(this.b_showResultMessages, resources.GetString("b_showResultMessages.ToolTip"));
            this.b_showResultMessages.UseVisualStyleBackColor = true;
            this.b_showResultMessages.Click += new System.EventHandler(this.b_showResultMessages_Click);
            // uci_statusProvider
            this.uci_statusProvider.ContainerControl = this;
            // uex_scansViewPanel
            this.uex_scansViewPanel.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.uex_scansViewPanel.AnimationEnabled = false;
            this.uex_scansViewPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uex_scansViewPanel.Controls.Add(this.ucp_stationSettingsPanel);
            this.uex_scansViewPanel.Controls.Add(this.ucp_newScansPanel);
            this.uex_scansViewPanel.Controls.Add(this.ucp_resultPanel);
            resources.ApplyResources(this.uex_scansViewPanel, "uex_scansViewPanel");
            ultraExplorerBarGroup1.Container = this.ucp_stationSettingsPanel;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 420;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup2.Container = this.ucp_newScansPanel;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 220;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup3.Container = this.ucp_resultPanel;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 120;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            this.uex_scansViewPanel.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.uex_scansViewPanel.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
            this.uex_scansViewPanel.GroupSettings.ItemAreaInnerMargins.Left = 3;
            this.uex_scansViewPanel.GroupSettings.ItemAreaInnerMargins.Right = 3;
            this.uex_scansViewPanel.GroupSettings.ItemAreaInnerMargins.Top = 3;
            this.uex_scansViewPanel.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.uex_scansViewPanel.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.uex_scansViewPanel.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.uex_scansViewPanel.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.uex_scansViewPanel.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.uex_scansViewPanel.GroupSpacing = 5;
            this.uex_scansViewPanel.Margins.Bottom = 5;
            this.uex_scansViewPanel.Margins.Left = 5;
            this.uex_scansViewPanel.Margins.Right = 5;
            this.uex_scansViewPanel.Margins.Top = 5;
            this.uex_scansViewPanel.Name = "uex_scansViewPanel";
            this.uex_scansViewPanel.SettingsKey = "PairwiseScanRegistrationCmdUI.uex_scansViewPanel";
            this.uex_scansViewPanel.ShowDefaultContextMenu = false;
            this.uex_scansViewPanel.TabStop = false;
            // scanPairs_BindingSource
            this.scanPairs_BindingSource.DataSource = typeof(ScanRegistrationStationInfo);
            // 
            // PairwiseScanRegistrationCmdUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uex_scansViewPanel);
            this.Name = "PairwiseScanRegistrationCmdUI";
            this.Controls.SetChildIndex(this.uex_scansViewPanel, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.ButtonPanel.PerformLayout();
            this.tlp_upperPanel.ResumeLayout(false);
            this.tlp_upperPanel.PerformLayout();
            this.tlp_registrationMethod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scanTypeAGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanTypeBGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tlp_referenceMethod.ResumeLayout(false);
            this.tlp_stationListPanel.ResumeLayout(false);
            this.tlp_stationListPanel.PerformLayout();
            this.tlp_showNewScansPanel.ResumeLayout(false);
            this.tlp_showNewScansPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_CheckAllScans)).EndInit();
            this.tlp_scanPointPairs.ResumeLayout(false);
            this.tlp_scanPointPairs.PerformLayout();
            this.tlp_resultsLayoutPanel.ResumeLayout(false);
            this.tlp_resultsLayoutPanel.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uex_scansViewPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanPairs_BindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
