/*
 * Creates the dialog's controls, four explorer-bar groups, two tabs and event handlers.
 */
using Brimeto.Vce.UI.BaseCommands;


namespace GARTEBEX.UI.Commands
{
	public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
	{
		#region " Methods "

		/// <summary>
		/// Layout stays suspended until all controls are configured, then resumes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinishedSurfaceReportCmdUI));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ucColumnSortOrder = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SortOrder");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ucColumnLevelOfDetail = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LevelOfDetail");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ucColumnHeaderVisible = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HeaderVisible");
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ucColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SortOrder");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ucColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LevelOfDetail");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ucColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HeaderVisible");
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.m_pgAdvancedOptions = new Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid();
			this.m_lblTemplate = new System.Windows.Forms.Label();
			this.m_tbTemplate = new System.Windows.Forms.TextBox();
			this.m_lblWorkingFolderControl = new Brimeto.Vce.UI.Controls.MemberSelection();
			this.m_lblNote = new System.Windows.Forms.Label();
			this.m_bBrowseTemplate = new System.Windows.Forms.Button();
			this.m_bOpenTemplate = new System.Windows.Forms.Button();
			this.m_lblTemplateInfo = new System.Windows.Forms.Label();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.m_cbAlignmentReport = new System.Windows.Forms.CheckBox();
			this.m_gridAlignmentOptions = new Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid();
			this.m_bAlignmentOptions = new System.Windows.Forms.Button();
			this.m_alignmentPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
			this.m_lblAlignment = new System.Windows.Forms.Label();
			this.m_lblStartStation = new System.Windows.Forms.Label();
			this.m_ctlStartStation = new Brimeto.Vce.UI.Controls.StationEdit();
			this.m_tbStationInterval = new System.Windows.Forms.TextBox();
			this.m_lblStationInterval = new System.Windows.Forms.Label();
			this.m_cbEndStation = new System.Windows.Forms.CheckBox();
			this.m_ctlEndStation = new Brimeto.Vce.UI.Controls.StationEdit();
			this.m_lblEndStation = new System.Windows.Forms.Label();
			this.m_grpReportFilter = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.m_cbReportFilter = new System.Windows.Forms.ComboBox();
			this.m_grpAppearance = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.m_lineVertIntervalPicker = new FinishedSurfaceReportCmdUI.CustomComboBoxEntityPicker();
			this.m_lblCoordinateSystemInfo = new System.Windows.Forms.Label();
			this.m_unitAccuracy = new System.Windows.Forms.Label();
			this.m_unitRoundNorthing = new System.Windows.Forms.Label();
			this.m_unitRoundEasting = new System.Windows.Forms.Label();
			this.m_cbPointMarkerIndic = new FinishedSurfaceReportCmdUI.CustomComboBoxEntityPicker();
			this.m_grpOptions = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.m_bEditFormat = new System.Windows.Forms.Button();
			this.m_cbFormat = new System.Windows.Forms.ComboBox();
			this.m_lblFormat = new System.Windows.Forms.Label();
			this.m_rbLayoutLetter = new System.Windows.Forms.CheckBox();
			this.m_ctlRoundHeight = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.sp = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.m_lblThin = new System.Windows.Forms.Label();
			this.m_rbAccuracyAutomatic = new System.Windows.Forms.RadioButton();
			this.m_rbAll = new System.Windows.Forms.CheckBox();
			this.m_cbUnrounded = new System.Windows.Forms.CheckBox();
			this.m_lblAccuracy = new System.Windows.Forms.Label();
			this.m_rbAccuracyManual = new System.Windows.Forms.RadioButton();
			this.m_grpTabs = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.m_tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.m_cbTabOption = new System.Windows.Forms.CheckBox();
			this.m_dsItem = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.m_exploreBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.m_dsProperties = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ButtonPanel.SuspendLayout();
			this.m_grpReportFilter.SuspendLayout();
			this.m_grpAppearance.SuspendLayout();
			this.m_grpTabs.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pgAdvancedOptions)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_gridAlignmentOptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dsItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dsProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_exploreBar)).BeginInit();
			this.m_exploreBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new System.EventHandler(this.CancelButtonClicked);
			// 
			// Ok
			// 
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.Click += new System.EventHandler(this.OkButtonClicked);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.m_pgAdvancedOptions);
			this.ultraTabPageControl1.Controls.Add(this.m_lblTemplate);
			this.ultraTabPageControl1.Controls.Add(this.m_tbTemplate);
			this.ultraTabPageControl1.Controls.Add(this.m_lblWorkingFolderControl);
			this.ultraTabPageControl1.Controls.Add(this.m_lblNote);
			this.ultraTabPageControl1.Controls.Add(this.m_bBrowseTemplate);
			this.ultraTabPageControl1.Controls.Add(this.m_bOpenTemplate);
			this.ultraTabPageControl1.Controls.Add(this.m_lblTemplateInfo);
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// m_pgAdvancedOptions
			// 
			resources.ApplyResources(this.m_pgAdvancedOptions, "m_pgAdvancedOptions");
			this.m_pgAdvancedOptions.Name = "m_pgAdvancedOptions";
			this.m_pgAdvancedOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// m_lblTemplate
			// 
			resources.ApplyResources(this.m_lblTemplate, "m_lblTemplate");
			this.m_lblTemplate.BackColor = System.Drawing.Color.Transparent;
			this.m_lblTemplate.Name = "m_lblTemplate";
			// 
			// m_tbTemplate
			// 
			resources.ApplyResources(this.m_tbTemplate, "m_tbTemplate");
			this.m_tbTemplate.Name = "m_tbTemplate";
			// 
			// m_lblWorkingFolderControl
			// 
			resources.ApplyResources(this.m_lblWorkingFolderControl, "m_lblWorkingFolderControl");
			this.m_lblWorkingFolderControl.BackColor = System.Drawing.Color.Transparent;
			this.m_lblWorkingFolderControl.Name = "m_lblWorkingFolderControl";
			this.m_lblWorkingFolderControl.StatusProvider = null;
			// 
			// m_lblNote
			// 
			resources.ApplyResources(this.m_lblNote, "m_lblNote");
			this.m_lblNote.BackColor = System.Drawing.Color.Transparent;
			this.m_lblNote.Name = "m_lblNote";
			// 
			// m_bBrowseTemplate
			// 
			resources.ApplyResources(this.m_bBrowseTemplate, "m_bBrowseTemplate");
			this.m_bBrowseTemplate.Name = "m_bBrowseTemplate";
			this.m_bBrowseTemplate.UseVisualStyleBackColor = true;
			this.m_bBrowseTemplate.Click += new System.EventHandler(this.BrowseTemplate_Click);
			// 
			// m_bOpenTemplate
			// 
			resources.ApplyResources(this.m_bOpenTemplate, "m_bOpenTemplate");
			this.m_bOpenTemplate.Name = "m_bOpenTemplate";
			this.m_bOpenTemplate.UseVisualStyleBackColor = true;
			this.m_bOpenTemplate.Click += new System.EventHandler(this.OpenTemplate_Click);
			// 
			// m_lblTemplateInfo
			// 
			resources.ApplyResources(this.m_lblTemplateInfo, "m_lblTemplateInfo");
			this.m_lblTemplateInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_lblTemplateInfo.Name = "m_lblTemplateInfo";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.m_cbAlignmentReport);
			this.ultraTabPageControl2.Controls.Add(this.m_gridAlignmentOptions);
			this.ultraTabPageControl2.Controls.Add(this.m_bAlignmentOptions);
			this.ultraTabPageControl2.Controls.Add(this.m_alignmentPicker);
			this.ultraTabPageControl2.Controls.Add(this.m_lblAlignment);
			this.ultraTabPageControl2.Controls.Add(this.m_lblStartStation);
			this.ultraTabPageControl2.Controls.Add(this.m_ctlStartStation);
			this.ultraTabPageControl2.Controls.Add(this.m_tbStationInterval);
			this.ultraTabPageControl2.Controls.Add(this.m_lblStationInterval);
			this.ultraTabPageControl2.Controls.Add(this.m_cbEndStation);
			this.ultraTabPageControl2.Controls.Add(this.m_ctlEndStation);
			this.ultraTabPageControl2.Controls.Add(this.m_lblEndStation);
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			// 
			// m_cbAlignmentReport
			// 
			resources.ApplyResources(this.m_cbAlignmentReport, "m_cbAlignmentReport");
			this.m_cbAlignmentReport.BackColor = System.Drawing.Color.Transparent;
			this.m_cbAlignmentReport.Name = "m_cbAlignmentReport";
			this.m_cbAlignmentReport.UseVisualStyleBackColor = false;
			// 
			// m_gridAlignmentOptions
			// 
			resources.ApplyResources(this.m_gridAlignmentOptions, "m_gridAlignmentOptions");
			this.m_gridAlignmentOptions.Name = "m_gridAlignmentOptions";
			this.m_gridAlignmentOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// m_bAlignmentOptions
			// 
			resources.ApplyResources(this.m_bAlignmentOptions, "m_bAlignmentOptions");
			this.m_bAlignmentOptions.Name = "m_bAlignmentOptions";
			this.m_bAlignmentOptions.UseVisualStyleBackColor = true;
			this.m_bAlignmentOptions.Click += new System.EventHandler(this.AlignmentOptions_Click);
			// 
			// m_alignmentPicker
			// 
			this.m_alignmentPicker.AllowNone = false;
			resources.ApplyResources(this.m_alignmentPicker, "m_alignmentPicker");
			this.m_alignmentPicker.BackColor = System.Drawing.Color.Transparent;
			this.m_alignmentPicker.GetEntities = null;
			this.m_alignmentPicker.Name = "m_alignmentPicker";
			this.m_alignmentPicker.SelectOnAdd = true;
			this.m_alignmentPicker.StatusProvider = null;
			this.m_alignmentPicker.UseSelectionEngine = true;
			this.m_alignmentPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.AlignmentPicker_ValueChanged);
			// 
			// m_lblAlignment
			// 
			resources.ApplyResources(this.m_lblAlignment, "m_lblAlignment");
			this.m_lblAlignment.BackColor = System.Drawing.Color.Transparent;
			this.m_lblAlignment.Name = "m_lblAlignment";
			// 
			// m_lblStartStation
			// 
			resources.ApplyResources(this.m_lblStartStation, "m_lblStartStation");
			this.m_lblStartStation.BackColor = System.Drawing.Color.Transparent;
			this.m_lblStartStation.Name = "m_lblStartStation";
			// 
			// m_ctlStartStation
			// 
			this.m_ctlStartStation.AllowEnterAsInputKey = false;
			resources.ApplyResources(this.m_ctlStartStation, "m_ctlStartStation");
			this.m_ctlStartStation.BackColor = System.Drawing.Color.Transparent;
			this.m_ctlStartStation.Name = "m_ctlStartStation";
			this.m_ctlStartStation.StatusProvider = null;
			// 
			// m_tbStationInterval
			// 
			resources.ApplyResources(this.m_tbStationInterval, "m_tbStationInterval");
			this.m_tbStationInterval.Name = "m_tbStationInterval";
			// 
			// m_lblStationInterval
			// 
			resources.ApplyResources(this.m_lblStationInterval, "m_lblStationInterval");
			this.m_lblStationInterval.BackColor = System.Drawing.Color.Transparent;
			this.m_lblStationInterval.Name = "m_lblStationInterval";
			// 
			// m_cbEndStation
			// 
			resources.ApplyResources(this.m_cbEndStation, "m_cbEndStation");
			this.m_cbEndStation.BackColor = System.Drawing.Color.Transparent;
			this.m_cbEndStation.Name = "m_cbEndStation";
			this.m_cbEndStation.UseVisualStyleBackColor = false;
			this.m_cbEndStation.CheckedChanged += new System.EventHandler(this.EndStationCheckedChanged);
			// 
			// m_ctlEndStation
			// 
			this.m_ctlEndStation.AllowEnterAsInputKey = false;
			resources.ApplyResources(this.m_ctlEndStation, "m_ctlEndStation");
			this.m_ctlEndStation.BackColor = System.Drawing.Color.Transparent;
			this.m_ctlEndStation.Name = "m_ctlEndStation";
			this.m_ctlEndStation.StatusProvider = null;
			// 
			// m_lblEndStation
			// 
			resources.ApplyResources(this.m_lblEndStation, "m_lblEndStation");
			this.m_lblEndStation.BackColor = System.Drawing.Color.Transparent;
			this.m_lblEndStation.Name = "m_lblEndStation";
			// 
			// m_grpReportFilter
			// 
			this.m_grpReportFilter.Controls.Add(this.m_cbReportFilter);
			resources.ApplyResources(this.m_grpReportFilter, "m_grpReportFilter");
			this.m_grpReportFilter.Name = "m_grpReportFilter";
			// 
			// m_cbReportFilter
			// 
			resources.ApplyResources(this.m_cbReportFilter, "m_cbReportFilter");
			this.m_cbReportFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbReportFilter.FormattingEnabled = true;
			this.m_cbReportFilter.Name = "m_cbReportFilter";
			this.m_cbReportFilter.DropDown += new System.EventHandler(this.cbReportFilter_DropDown);
			this.m_cbReportFilter.SelectedIndexChanged += new System.EventHandler(this.cbReportFilter_SelectedIndexChanged);
			this.m_cbReportFilter.DropDownClosed += new System.EventHandler(this.cbReportFilter_DropDownClosed);
			// 
			// m_grpAppearance
			// 
			this.m_grpAppearance.Controls.Add(this.m_lineVertIntervalPicker);
			this.m_grpAppearance.Controls.Add(this.m_lblCoordinateSystemInfo);
			this.m_grpAppearance.Controls.Add(this.m_unitAccuracy);
			this.m_grpAppearance.Controls.Add(this.m_unitRoundNorthing);
			this.m_grpAppearance.Controls.Add(this.m_unitRoundEasting);
			this.m_grpAppearance.Controls.Add(this.m_cbPointMarkerIndic);
			resources.ApplyResources(this.m_grpAppearance, "m_grpAppearance");
			this.m_grpAppearance.Name = "m_grpAppearance";
			// 
			// m_lineVertIntervalPicker
			// 
			this.m_lineVertIntervalPicker.AllowNone = false;
			resources.ApplyResources(this.m_lineVertIntervalPicker, "m_lineVertIntervalPicker");
			this.m_lineVertIntervalPicker.BackColor = System.Drawing.Color.Transparent;
			this.m_lineVertIntervalPicker.GetEntities = null;
			this.m_lineVertIntervalPicker.Name = "m_lineVertIntervalPicker";
			this.m_lineVertIntervalPicker.SelectOnAdd = true;
			this.m_lineVertIntervalPicker.StatusProvider = null;
			this.m_lineVertIntervalPicker.UseSelectionEngine = true;
			this.m_lineVertIntervalPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.LineVertIntervalSelected);
			this.m_lineVertIntervalPicker.Enter += new System.EventHandler(this.ctlLineVertIntervalPicker_GotFocus);
			// 
			// m_lblCoordinateSystemInfo
			// 
			resources.ApplyResources(this.m_lblCoordinateSystemInfo, "m_lblCoordinateSystemInfo");
			this.m_lblCoordinateSystemInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_lblCoordinateSystemInfo.Name = "m_lblCoordinateSystemInfo";
			// 
			// m_unitAccuracy
			// 
			resources.ApplyResources(this.m_unitAccuracy, "m_unitAccuracy");
			this.m_unitAccuracy.BackColor = System.Drawing.Color.Transparent;
			this.m_unitAccuracy.ForeColor = System.Drawing.SystemColors.Highlight;
			this.m_unitAccuracy.Name = "m_unitAccuracy";
			// 
			// m_unitRoundNorthing
			// 
			resources.ApplyResources(this.m_unitRoundNorthing, "m_unitRoundNorthing");
			this.m_unitRoundNorthing.BackColor = System.Drawing.Color.Transparent;
			this.m_unitRoundNorthing.ForeColor = System.Drawing.SystemColors.Highlight;
			this.m_unitRoundNorthing.Name = "m_unitRoundNorthing";
			// 
			// m_unitRoundEasting
			// 
			resources.ApplyResources(this.m_unitRoundEasting, "m_unitRoundEasting");
			this.m_unitRoundEasting.BackColor = System.Drawing.Color.Transparent;
			this.m_unitRoundEasting.Name = "m_unitRoundEasting";
			// 
			// m_cbPointMarkerIndic
			// 
			this.m_cbPointMarkerIndic.AllowNone = false;
			resources.ApplyResources(this.m_cbPointMarkerIndic, "m_cbPointMarkerIndic");
			this.m_cbPointMarkerIndic.BackColor = System.Drawing.Color.Transparent;
			this.m_cbPointMarkerIndic.GetEntities = null;
			this.m_cbPointMarkerIndic.Name = "m_cbPointMarkerIndic";
			this.m_cbPointMarkerIndic.SelectOnAdd = true;
			this.m_cbPointMarkerIndic.StatusProvider = null;
			this.m_cbPointMarkerIndic.UseSelectionEngine = true;
			this.m_cbPointMarkerIndic.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CboMarkerSelected);
			this.m_cbPointMarkerIndic.Enter += new System.EventHandler(this.ctlPointMarkerIndic_GotFocus);
			// 
			// m_grpOptions
			// 
			this.m_grpOptions.Controls.Add(this.m_bEditFormat);
			this.m_grpOptions.Controls.Add(this.m_cbFormat);
			this.m_grpOptions.Controls.Add(this.m_lblFormat);
			this.m_grpOptions.Controls.Add(this.m_rbLayoutLetter);
			this.m_grpOptions.Controls.Add(this.m_ctlRoundHeight);
			this.m_grpOptions.Controls.Add(this.m_lblThin);
			this.m_grpOptions.Controls.Add(this.m_rbAccuracyAutomatic);
			this.m_grpOptions.Controls.Add(this.m_rbAll);
			this.m_grpOptions.Controls.Add(this.m_cbUnrounded);
			this.m_grpOptions.Controls.Add(this.m_lblAccuracy);
			this.m_grpOptions.Controls.Add(this.m_rbAccuracyManual);
			resources.ApplyResources(this.m_grpOptions, "m_grpOptions");
			this.m_grpOptions.Name = "m_grpOptions";
			// 
			// m_bEditFormat
			// 
			resources.ApplyResources(this.m_bEditFormat, "m_bEditFormat");
			this.m_bEditFormat.Name = "m_bEditFormat";
			this.m_bEditFormat.UseVisualStyleBackColor = true;
			this.m_bEditFormat.Click += new System.EventHandler(this.bEditFormat_Click);
			// 
			// m_cbFormat
			// 
			resources.ApplyResources(this.m_cbFormat, "m_cbFormat");
			this.m_cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbFormat.FormattingEnabled = true;
			this.m_cbFormat.Name = "m_cbFormat";
			// 
			// m_lblFormat
			// 
			resources.ApplyResources(this.m_lblFormat, "m_lblFormat");
			this.m_lblFormat.BackColor = System.Drawing.Color.Transparent;
			this.m_lblFormat.Name = "m_lblFormat";
			// 
			// m_rbLayoutLetter
			// 
			resources.ApplyResources(this.m_rbLayoutLetter, "m_rbLayoutLetter");
			this.m_rbLayoutLetter.BackColor = System.Drawing.Color.Transparent;
			this.m_rbLayoutLetter.Checked = true;
			this.m_rbLayoutLetter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_rbLayoutLetter.Name = "m_rbLayoutLetter";
			this.m_rbLayoutLetter.UseVisualStyleBackColor = true;
			this.m_rbLayoutLetter.CheckedChanged += new System.EventHandler(this.m_rbLayoutLetter_CheckedChanged);
			// 
			// m_ctlRoundHeight
			// 
			this.m_ctlRoundHeight.AllowEmptyString = true;
			this.m_ctlRoundHeight.AlternateText = "";
			this.m_ctlRoundHeight.AlternateValue = 1.7976931348623157E+308D;
			resources.ApplyResources(this.m_ctlRoundHeight, "m_ctlRoundHeight");
			this.m_ctlRoundHeight.AppendUnits = false;
			this.m_ctlRoundHeight.InputMethod = Brimeto.Sdk.UI.InputMethod.Distance;
			this.m_ctlRoundHeight.MaxValue = 1.7976931348623157E+308D;
			this.m_ctlRoundHeight.MinValue = 1.7976931348623157E+308D;
			this.m_ctlRoundHeight.Name = "m_ctlRoundHeight";
			this.m_ctlRoundHeight.NumberOfDecimals = 2;
			this.m_ctlRoundHeight.ShowAlternateText = false;
			this.m_ctlRoundHeight.ShowTrailingZeros = false;
			this.m_ctlRoundHeight.StatusProvider = this.sp;
			this.m_ctlRoundHeight.StatusWarningMessage = "";
			this.m_ctlRoundHeight.UseEqualToComparision = true;
			this.m_ctlRoundHeight.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CtlRoundHeight_ValueChanged);
			// 
			// sp
			// 
			this.sp.ContainerControl = this;
			// 
			// m_lblThin
			// 
			resources.ApplyResources(this.m_lblThin, "m_lblThin");
			this.m_lblThin.BackColor = System.Drawing.Color.Transparent;
			this.m_lblThin.Name = "m_lblThin";
			// 
			// m_rbAccuracyAutomatic
			// 
			resources.ApplyResources(this.m_rbAccuracyAutomatic, "m_rbAccuracyAutomatic");
			this.m_rbAccuracyAutomatic.BackColor = System.Drawing.Color.Transparent;
			this.m_rbAccuracyAutomatic.Checked = true;
			this.m_rbAccuracyAutomatic.Name = "m_rbAccuracyAutomatic";
			this.m_rbAccuracyAutomatic.TabStop = true;
			this.m_rbAccuracyAutomatic.UseVisualStyleBackColor = false;
			this.m_rbAccuracyAutomatic.CheckedChanged += new System.EventHandler(this.RbAccuracyAutomatic_CheckedChanged);
			// 
			// m_rbAll
			// 
			resources.ApplyResources(this.m_rbAll, "m_rbAll");
			this.m_rbAll.BackColor = System.Drawing.Color.Transparent;
			this.m_rbAll.Name = "m_rbAll";
			this.m_rbAll.UseVisualStyleBackColor = true;
			// 
			// m_cbUnrounded
			// 
			resources.ApplyResources(this.m_cbUnrounded, "m_cbUnrounded");
			this.m_cbUnrounded.BackColor = System.Drawing.Color.Transparent;
			this.m_cbUnrounded.Checked = true;
			this.m_cbUnrounded.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_cbUnrounded.Name = "m_cbUnrounded";
			this.m_cbUnrounded.UseVisualStyleBackColor = true;
			this.m_cbUnrounded.CheckedChanged += new System.EventHandler(this.RoundedOptionCheckedChanged);
			// 
			// m_lblAccuracy
			// 
			resources.ApplyResources(this.m_lblAccuracy, "m_lblAccuracy");
			this.m_lblAccuracy.BackColor = System.Drawing.Color.Transparent;
			this.m_lblAccuracy.Name = "m_lblAccuracy";
			// 
			// m_rbAccuracyManual
			// 
			resources.ApplyResources(this.m_rbAccuracyManual, "m_rbAccuracyManual");
			this.m_rbAccuracyManual.BackColor = System.Drawing.Color.Transparent;
			this.m_rbAccuracyManual.Name = "m_rbAccuracyManual";
			this.m_rbAccuracyManual.UseVisualStyleBackColor = false;
			this.m_rbAccuracyManual.CheckedChanged += new System.EventHandler(this.RbAccuracyManual_CheckedChanged);
			// 
			// m_grpTabs
			// 
			this.m_grpTabs.Controls.Add(this.m_tabControl);
			this.m_grpTabs.Controls.Add(this.m_cbTabOption);
			resources.ApplyResources(this.m_grpTabs, "m_grpTabs");
			this.m_grpTabs.Name = "m_grpTabs";
			// 
			// m_tabControl
			// 
			resources.ApplyResources(this.m_tabControl, "m_tabControl");
			this.m_tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.m_tabControl.Controls.Add(this.ultraTabPageControl2);
			this.m_tabControl.Controls.Add(this.ultraTabPageControl1);
			this.m_tabControl.Name = "m_tabControl";
			this.m_tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab2.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			this.m_tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			this.m_tabControl.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.m_tabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.m_tabControl_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// m_cbTabOption
			// 
			resources.ApplyResources(this.m_cbTabOption, "m_cbTabOption");
			this.m_cbTabOption.BackColor = System.Drawing.Color.Transparent;
			this.m_cbTabOption.Name = "m_cbTabOption";
			this.m_cbTabOption.UseVisualStyleBackColor = true;
			// 
			// m_dsItem
			// 
			ucColumnSortOrder.DataType = typeof(bool);
			this.m_dsItem.Band.Columns.AddRange(new object[] {
            ucColumnSortOrder,
            ucColumnLevelOfDetail,
            ucColumnHeaderVisible});
			// 
			// m_exploreBar
			// 
			this.m_exploreBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			this.m_exploreBar.AnimationEnabled = false;
			this.m_exploreBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.m_exploreBar.Controls.Add(this.m_grpReportFilter);
			this.m_exploreBar.Controls.Add(this.m_grpAppearance);
			this.m_exploreBar.Controls.Add(this.m_grpTabs);
			this.m_exploreBar.Controls.Add(this.m_grpOptions);
			resources.ApplyResources(this.m_exploreBar, "m_exploreBar");
			ultraExplorerBarGroup1.Container = this.m_grpReportFilter;
			ultraExplorerBarGroup1.Settings.ContainerHeight = 36;
			ultraExplorerBarGroup1.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
			ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Bottom = 3;
			ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Left = 3;
			ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Right = 3;
			ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Top = 3;
			ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
			ultraExplorerBarGroup2.Container = this.m_grpAppearance;
			ultraExplorerBarGroup2.Settings.ContainerHeight = 120;
			ultraExplorerBarGroup2.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
			ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Bottom = 3;
			ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Left = 3;
			ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Right = 3;
			ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Top = 3;
			ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
			ultraExplorerBarGroup3.Container = this.m_grpOptions;
			ultraExplorerBarGroup3.Key = "ReportOptions";
			ultraExplorerBarGroup3.Settings.ContainerHeight = 180;
			ultraExplorerBarGroup3.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
			ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Bottom = 3;
			ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Left = 3;
			ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Right = 3;
			ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Top = 3;
			ultraExplorerBarGroup3.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
			ultraExplorerBarGroup3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
			ultraExplorerBarGroup4.Container = this.m_grpTabs;
			ultraExplorerBarGroup4.Settings.ContainerHeight = 300;
			ultraExplorerBarGroup4.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
			ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Bottom = 3;
			ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Left = 3;
			ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Right = 3;
			ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Top = 3;
			ultraExplorerBarGroup4.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup4.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ultraExplorerBarGroup4, "ultraExplorerBarGroup4");
			this.m_exploreBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4});
			this.m_exploreBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			this.m_exploreBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
			this.m_exploreBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
			this.m_exploreBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
			this.m_exploreBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.m_exploreBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.m_exploreBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.m_exploreBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.m_exploreBar.GroupSpacing = 4;
			this.m_exploreBar.Margins.Bottom = 4;
			this.m_exploreBar.Margins.Left = 4;
			this.m_exploreBar.Margins.Right = 4;
			this.m_exploreBar.Margins.Top = 4;
			this.m_exploreBar.Name = "m_exploreBar";
			this.m_exploreBar.SettingsKey = "";
			this.m_exploreBar.ShowDefaultContextMenu = false;
			this.m_exploreBar.TabStop = false;
			this.m_exploreBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.m_groups_GroupCollapsing);
			// 
			// m_dsProperties
			// 
			ucColumn1.DataType = typeof(bool);
			this.m_dsProperties.Band.Columns.AddRange(new object[] {
            ucColumn1,
            ucColumn2,
            ucColumn3});
			// 
			// FinishedSurfaceReportCmdUI
			// 
			this.AcceptButton = this.Ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.Controls.Add(this.m_exploreBar);
			this.Name = "FinishedSurfaceReportCmdUI";
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.Controls.SetChildIndex(this.m_exploreBar, 0);
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_exploreBar)).EndInit();
			this.m_exploreBar.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pgAdvancedOptions)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_gridAlignmentOptions)).EndInit();
			this.m_grpReportFilter.ResumeLayout(false);
			this.m_grpReportFilter.PerformLayout();
			this.m_grpAppearance.ResumeLayout(false);
			this.m_grpAppearance.PerformLayout();
			this.m_grpOptions.ResumeLayout(false);
			this.m_grpOptions.PerformLayout();
			this.m_grpTabs.ResumeLayout(false);
			this.m_grpTabs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).EndInit();
			this.m_tabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dsItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dsProperties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
