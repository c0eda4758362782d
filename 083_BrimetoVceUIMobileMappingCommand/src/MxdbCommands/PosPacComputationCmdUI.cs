/*
 * Collects settings for a PosPac batch post-processing run on a mobile mapping mission, turns them
 * into BatchParameters and starts a PosPacProcessor through a MobileMappingJobAdapter. On load it
 * prefills the raw data and output folders from the mission's navigation file and project path,
 * lists base stations, and seeds lever arms and antenna details from the mission's devices.
 * Choosing a raw data folder reloads the navigation time range and limits the start and stop
 * cut-off pickers, whose offsets StartJob later turns into GPS week seconds. LoadJobResults puts a
 * finished job's options back into the controls and shows its trajectory. Static maps translate
 * combo box indexes to schema enums, and the attitude map is rebuilt whenever the GAMS box
 * changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.NavigationDevices;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.MobileMapping.Helpers;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.MobileMapping.Jobs.POSPac;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	public partial class PosPacComputationCmdUI : CommandUI
	{
		/// <summary>
		/// Default install folder, added as the last candidate when LocatePosPacExecutable searches
		/// for the batch executable.
		/// </summary>
		private static readonly string PosPacExecutableFolderNameDefault = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), StrongTable.Generic_PospacProcObsTitle);

		/// <summary>
		/// Combo box index to processor type, built once in the static constructor; the inverse map
		/// is used to select an index from a type.
		/// </summary>
		private static IReadOnlyDictionary<int, Schema.PostProcessorType> ProcessorTypeMap;

		private static IReadOnlyDictionary<Schema.PostProcessorType, int> ProcessorTypeInverseMap;

		/// <summary>
		/// Static, so every instance of this panel shares it, and UpdateInitialAttitudeSources
		/// replaces it. The four-entry map from the static constructor lasts only until the first
		/// rebuild, which Load performs.
		/// </summary>
		private static IReadOnlyDictionary<int, Schema.InitialAttitudeSourceType> AttitudeSourceTypeMap;

		private static IReadOnlyDictionary<Schema.InitialAttitudeSourceType, int> AttitudeSourceTypeInverseMap;

		private PosPacComputationCmd posPacComputationCmd;

		private UltraExplorerBar ultraExplorerBar;

		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl;

		private FolderBrowserDialog folderBrowserDialog;

		private StatusProvider statusProvider;

		private CheckBox checkBoxOverrideStart;

		private CheckBox checkBoxOverrideStop;

		private BrowseFile browseFileNavFile;

		private BrowseFile browseFileOutputFile;

		private TableLayoutPanel tableLayoutPanel1;

		private Label label2;

		private Label label4;

		private Label label6;

		private ListView listViewStations;

		private ColumnHeader columnHeaderStation;

		private ColumnHeader columnHeaderPath;

		private CheckBox checkBoxGAMS;

		private CheckBox checkBoxDMI;

		private Label labelInitialAttitudeSource;

		private Label label3;

		private Label label5;

		private ComboBox comboBoxMultipathSetting;

		private Label labelMultipath;

		private CheckBox checkBoxQualityReport;

		private DistanceEdit distanceEditXdmi;

		private DistanceEdit distanceEditYdmi;

		private DistanceEdit distanceEditZdmi;

		private DistanceEdit distanceEditZ;

		private DistanceEdit distanceEditY;

		private DistanceEdit distanceEditX;

		private ComboBox comboBoxInitialAttitudeType;

		private TextBox textBoxAntennaType;

		private TextBox textBoxAntennaManufacturer;

		private Button buttonViewTrajectory;

		private ComboBox comboBoxDmiLeverArmSd;

		private ComboBox comboBoxGamsLeverArmSd;

		private Label labelDmiLeverArmDeviation;

		private Label labelGamsLeverArmDeviation;

		private TableLayoutPanel tableLayoutPanelLogStopTime;

		private DateTimePicker dateTimePickerLogStop;

		private Label labelMaxStopTime;

		private TableLayoutPanel tableLayoutPanelLogStartTime;

		private DateTimePicker dateTimePickerLogStart;

		private Label labelMaxStartTime;

		private ToolTip toolTip;

		private UltraLabel ultraLabel1;

		private BrowseFile browseFilePfixFile;

		private CheckBox checkBoxSbetBackup;

		private CheckBox checkBoxUseExistingPfix;

		private Label label1;

		private ComboBox comboBoxProcessingMode;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Name of the raw data folder that VerifyMissionPopulatedAtOutputFolder looks for when it
		/// builds candidate paths.
		/// </summary>
		private const string RAW_DATA_FOLDER_LAST_SUBFOLDER = "raw";

		private const string BASE_STAION_FILE_DOT = "POS_1";

		private const string NAVIGATION_FILE_SUBFOLDER = "navproc";

		/// <summary>
		/// Seconds kept back from the gap between the navigation start and the first run start when
		/// UpdateDatesConstraints computes the largest allowed start cut-off.
		/// </summary>
		private const int IgnoreStartTimeOffset = 30;

		/// <summary>
		/// Seconds kept back from the gap between the last run stop and the navigation stop when
		/// computing the largest allowed stop cut-off.
		/// </summary>
		private const int IgnoreEndTimeOffset = 1;

		/// <summary>
		/// Set by the constructor and replaced by LoadJobResults with the mission stored in the job
		/// options.
		/// </summary>
		private Data.MobileMapping.MobileMappingMission mxdbMission;

		private PosPacProcessor job;

		/// <summary>
		/// Creates and lays out the controls from the form resources and wires their handlers. The
		/// constructor calls it before the mission is stored, so nothing reached from here may read
		/// mxdbMission.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosPacComputationCmdUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			ultraExplorerBarContainerControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			checkBoxUseExistingPfix = new System.Windows.Forms.CheckBox();
			checkBoxSbetBackup = new System.Windows.Forms.CheckBox();
			ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			browseFilePfixFile = new Brimeto.Vce.UI.Controls.BrowseFile();
			listViewStations = new System.Windows.Forms.ListView();
			columnHeaderStation = new System.Windows.Forms.ColumnHeader();
			columnHeaderPath = new System.Windows.Forms.ColumnHeader();
			label6 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			comboBoxProcessingMode = new System.Windows.Forms.ComboBox();
			tableLayoutPanelLogStopTime = new System.Windows.Forms.TableLayoutPanel();
			dateTimePickerLogStop = new System.Windows.Forms.DateTimePicker();
			labelMaxStopTime = new System.Windows.Forms.Label();
			comboBoxDmiLeverArmSd = new System.Windows.Forms.ComboBox();
			comboBoxGamsLeverArmSd = new System.Windows.Forms.ComboBox();
			labelDmiLeverArmDeviation = new System.Windows.Forms.Label();
			labelGamsLeverArmDeviation = new System.Windows.Forms.Label();
			textBoxAntennaType = new System.Windows.Forms.TextBox();
			distanceEditZ = new Brimeto.Vce.UI.Controls.DistanceEdit();
			statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(components);
			distanceEditY = new Brimeto.Vce.UI.Controls.DistanceEdit();
			distanceEditX = new Brimeto.Vce.UI.Controls.DistanceEdit();
			distanceEditYdmi = new Brimeto.Vce.UI.Controls.DistanceEdit();
			distanceEditXdmi = new Brimeto.Vce.UI.Controls.DistanceEdit();
			checkBoxQualityReport = new System.Windows.Forms.CheckBox();
			comboBoxMultipathSetting = new System.Windows.Forms.ComboBox();
			labelMultipath = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			comboBoxInitialAttitudeType = new System.Windows.Forms.ComboBox();
			labelInitialAttitudeSource = new System.Windows.Forms.Label();
			checkBoxOverrideStart = new System.Windows.Forms.CheckBox();
			checkBoxOverrideStop = new System.Windows.Forms.CheckBox();
			checkBoxGAMS = new System.Windows.Forms.CheckBox();
			checkBoxDMI = new System.Windows.Forms.CheckBox();
			distanceEditZdmi = new Brimeto.Vce.UI.Controls.DistanceEdit();
			textBoxAntennaManufacturer = new System.Windows.Forms.TextBox();
			tableLayoutPanelLogStartTime = new System.Windows.Forms.TableLayoutPanel();
			dateTimePickerLogStart = new System.Windows.Forms.DateTimePicker();
			labelMaxStartTime = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			browseFileOutputFile = new Brimeto.Vce.UI.Controls.BrowseFile();
			browseFileNavFile = new Brimeto.Vce.UI.Controls.BrowseFile();
			folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			buttonViewTrajectory = new System.Windows.Forms.Button();
			toolTip = new System.Windows.Forms.ToolTip(components);
			ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			ButtonPanel.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanelLogStopTime.SuspendLayout();
			tableLayoutPanelLogStartTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ultraExplorerBar).BeginInit();
			base.SuspendLayout();
			// 
			// ButtonPanel
			// 
			ButtonPanel.Controls.Add(buttonViewTrajectory);
			resources.ApplyResources(ButtonPanel, "ButtonPanel");
			ButtonPanel.Controls.SetChildIndex(Ok, 0);
			ButtonPanel.Controls.SetChildIndex(Cancel, 0);
			ButtonPanel.Controls.SetChildIndex(buttonViewTrajectory, 0);
			// 
			// Cancel
			// 
			resources.ApplyResources(Cancel, "Cancel");
			Cancel.Click += new System.EventHandler(Cancel_Click);
			// 
			// Ok
			// 
			resources.ApplyResources(Ok, "Ok");
			Ok.TabStop = false;
			Ok.Click += new System.EventHandler(Ok_Click);
			// 
			// ultraExplorerBarContainerControl
			// 
			resources.ApplyResources(ultraExplorerBarContainerControl, "ultraExplorerBarContainerControl");
			ultraExplorerBarContainerControl.Controls.Add(checkBoxUseExistingPfix);
			ultraExplorerBarContainerControl.Controls.Add(checkBoxSbetBackup);
			ultraExplorerBarContainerControl.Controls.Add(ultraLabel1);
			ultraExplorerBarContainerControl.Controls.Add(browseFilePfixFile);
			ultraExplorerBarContainerControl.Controls.Add(listViewStations);
			ultraExplorerBarContainerControl.Controls.Add(label6);
			ultraExplorerBarContainerControl.Controls.Add(label4);
			ultraExplorerBarContainerControl.Controls.Add(label2);
			ultraExplorerBarContainerControl.Controls.Add(tableLayoutPanel1);
			ultraExplorerBarContainerControl.Controls.Add(browseFileOutputFile);
			ultraExplorerBarContainerControl.Controls.Add(browseFileNavFile);
			ultraExplorerBarContainerControl.Name = "ultraExplorerBarContainerControl";
			// 
			// checkBoxUseExistingPfix
			// 
			resources.ApplyResources(checkBoxUseExistingPfix, "checkBoxUseExistingPfix");
			checkBoxUseExistingPfix.BackColor = System.Drawing.Color.Transparent;
			checkBoxUseExistingPfix.Name = "checkBoxUseExistingPfix";
			checkBoxUseExistingPfix.UseVisualStyleBackColor = false;
			checkBoxUseExistingPfix.CheckedChanged += new System.EventHandler(CheckBoxUseExistingPfix_CheckedChanged);
			// 
			// checkBoxSbetBackup
			// 
			resources.ApplyResources(checkBoxSbetBackup, "checkBoxSbetBackup");
			checkBoxSbetBackup.BackColor = System.Drawing.Color.Transparent;
			checkBoxSbetBackup.Name = "checkBoxSbetBackup";
			checkBoxSbetBackup.UseVisualStyleBackColor = false;
			checkBoxSbetBackup.CheckedChanged += new System.EventHandler(CheckBoxUseExistingPfix_CheckedChanged);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(ultraLabel1, "ultraLabel1");
			ultraLabel1.Name = "ultraLabel1";
			// 
			// browseFilePfixFile
			// 
			resources.ApplyResources(browseFilePfixFile, "browseFilePfixFile");
			browseFilePfixFile.BackColor = System.Drawing.Color.Transparent;
			browseFilePfixFile.DisplayMultiFileNames = false;
			browseFilePfixFile.MultiSelect = false;
			browseFilePfixFile.Name = "browseFilePfixFile";
			browseFilePfixFile.StatusProvider = null;
			browseFilePfixFile.TextChanged += new System.EventHandler(BrowseFilePfixFile_TextChanged);
			// 
			// listViewStations
			// 
			resources.ApplyResources(listViewStations, "listViewStations");
			listViewStations.BackColor = System.Drawing.SystemColors.Window;
			listViewStations.CheckBoxes = true;
			listViewStations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeaderStation, columnHeaderPath });
			listViewStations.FullRowSelect = true;
			listViewStations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			listViewStations.HideSelection = false;
			listViewStations.MultiSelect = false;
			listViewStations.Name = "listViewStations";
			listViewStations.ShowGroups = false;
			listViewStations.TabStop = false;
			listViewStations.UseCompatibleStateImageBehavior = false;
			listViewStations.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderStation
			// 
			resources.ApplyResources(columnHeaderStation, "columnHeaderStation");
			// 
			// columnHeaderPath
			// 
			resources.ApplyResources(columnHeaderPath, "columnHeaderPath");
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.BackColor = System.Drawing.Color.Transparent;
			label6.Name = "label6";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.Name = "label4";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.Name = "label2";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
			tableLayoutPanel1.Controls.Add(comboBoxProcessingMode, 1, 0);
			tableLayoutPanel1.Controls.Add(tableLayoutPanelLogStopTime, 1, 2);
			tableLayoutPanel1.Controls.Add(comboBoxDmiLeverArmSd, 1, 6);
			tableLayoutPanel1.Controls.Add(comboBoxGamsLeverArmSd, 1, 4);
			tableLayoutPanel1.Controls.Add(labelDmiLeverArmDeviation, 0, 6);
			tableLayoutPanel1.Controls.Add(labelGamsLeverArmDeviation, 0, 4);
			tableLayoutPanel1.Controls.Add(textBoxAntennaType, 1, 9);
			tableLayoutPanel1.Controls.Add(distanceEditZ, 3, 3);
			tableLayoutPanel1.Controls.Add(distanceEditY, 2, 3);
			tableLayoutPanel1.Controls.Add(distanceEditX, 1, 3);
			tableLayoutPanel1.Controls.Add(distanceEditYdmi, 2, 5);
			tableLayoutPanel1.Controls.Add(distanceEditXdmi, 1, 5);
			tableLayoutPanel1.Controls.Add(checkBoxQualityReport, 0, 11);
			tableLayoutPanel1.Controls.Add(comboBoxMultipathSetting, 1, 10);
			tableLayoutPanel1.Controls.Add(labelMultipath, 0, 10);
			tableLayoutPanel1.Controls.Add(label5, 0, 9);
			tableLayoutPanel1.Controls.Add(label3, 0, 8);
			tableLayoutPanel1.Controls.Add(comboBoxInitialAttitudeType, 1, 7);
			tableLayoutPanel1.Controls.Add(labelInitialAttitudeSource, 0, 7);
			tableLayoutPanel1.Controls.Add(checkBoxOverrideStart, 0, 1);
			tableLayoutPanel1.Controls.Add(checkBoxOverrideStop, 0, 2);
			tableLayoutPanel1.Controls.Add(checkBoxGAMS, 0, 3);
			tableLayoutPanel1.Controls.Add(checkBoxDMI, 0, 5);
			tableLayoutPanel1.Controls.Add(distanceEditZdmi, 3, 5);
			tableLayoutPanel1.Controls.Add(textBoxAntennaManufacturer, 1, 8);
			tableLayoutPanel1.Controls.Add(tableLayoutPanelLogStartTime, 1, 1);
			tableLayoutPanel1.Controls.Add(label1, 0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// comboBoxProcessingMode
			// 
			tableLayoutPanel1.SetColumnSpan(comboBoxProcessingMode, 3);
			resources.ApplyResources(comboBoxProcessingMode, "comboBoxProcessingMode");
			comboBoxProcessingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxProcessingMode.FormattingEnabled = true;
			comboBoxProcessingMode.Items.AddRange(new object[] { resources.GetString("comboBoxProcessingMode.Items"), resources.GetString("comboBoxProcessingMode.Items1") });
			comboBoxProcessingMode.Name = "comboBoxProcessingMode";
			// 
			// tableLayoutPanelLogStopTime
			// 
			resources.ApplyResources(tableLayoutPanelLogStopTime, "tableLayoutPanelLogStopTime");
			tableLayoutPanel1.SetColumnSpan(tableLayoutPanelLogStopTime, 3);
			tableLayoutPanelLogStopTime.Controls.Add(dateTimePickerLogStop, 0, 0);
			tableLayoutPanelLogStopTime.Controls.Add(labelMaxStopTime, 1, 0);
			tableLayoutPanelLogStopTime.Name = "tableLayoutPanelLogStopTime";
			// 
			// dateTimePickerLogStop
			// 
			resources.ApplyResources(dateTimePickerLogStop, "dateTimePickerLogStop");
			dateTimePickerLogStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerLogStop.Name = "dateTimePickerLogStop";
			dateTimePickerLogStop.ShowUpDown = true;
			// 
			// labelMaxStopTime
			// 
			resources.ApplyResources(labelMaxStopTime, "labelMaxStopTime");
			labelMaxStopTime.Name = "labelMaxStopTime";
			// 
			// comboBoxDmiLeverArmSd
			// 
			tableLayoutPanel1.SetColumnSpan(comboBoxDmiLeverArmSd, 3);
			resources.ApplyResources(comboBoxDmiLeverArmSd, "comboBoxDmiLeverArmSd");
			comboBoxDmiLeverArmSd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxDmiLeverArmSd.FormattingEnabled = true;
			comboBoxDmiLeverArmSd.Items.AddRange(new object[] { resources.GetString("comboBoxDmiLeverArmSd.Items"), resources.GetString("comboBoxDmiLeverArmSd.Items1"), resources.GetString("comboBoxDmiLeverArmSd.Items2"), resources.GetString("comboBoxDmiLeverArmSd.Items3"), resources.GetString("comboBoxDmiLeverArmSd.Items4"), resources.GetString("comboBoxDmiLeverArmSd.Items5") });
			comboBoxDmiLeverArmSd.Name = "comboBoxDmiLeverArmSd";
			// 
			// comboBoxGamsLeverArmSd
			// 
			tableLayoutPanel1.SetColumnSpan(comboBoxGamsLeverArmSd, 3);
			resources.ApplyResources(comboBoxGamsLeverArmSd, "comboBoxGamsLeverArmSd");
			comboBoxGamsLeverArmSd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxGamsLeverArmSd.FormattingEnabled = true;
			comboBoxGamsLeverArmSd.Items.AddRange(new object[] { resources.GetString("comboBoxGamsLeverArmSd.Items"), resources.GetString("comboBoxGamsLeverArmSd.Items1"), resources.GetString("comboBoxGamsLeverArmSd.Items2"), resources.GetString("comboBoxGamsLeverArmSd.Items3"), resources.GetString("comboBoxGamsLeverArmSd.Items4"), resources.GetString("comboBoxGamsLeverArmSd.Items5") });
			comboBoxGamsLeverArmSd.Name = "comboBoxGamsLeverArmSd";
			// 
			// labelDmiLeverArmDeviation
			// 
			resources.ApplyResources(labelDmiLeverArmDeviation, "labelDmiLeverArmDeviation");
			labelDmiLeverArmDeviation.Name = "labelDmiLeverArmDeviation";
			// 
			// labelGamsLeverArmDeviation
			// 
			resources.ApplyResources(labelGamsLeverArmDeviation, "labelGamsLeverArmDeviation");
			labelGamsLeverArmDeviation.Name = "labelGamsLeverArmDeviation";
			// 
			// textBoxAntennaType
			// 
			tableLayoutPanel1.SetColumnSpan(textBoxAntennaType, 3);
			resources.ApplyResources(textBoxAntennaType, "textBoxAntennaType");
			textBoxAntennaType.Name = "textBoxAntennaType";
			textBoxAntennaType.ReadOnly = true;
			textBoxAntennaType.TabStop = false;
			// 
			// distanceEditZ
			// 
			distanceEditZ.BackColor = System.Drawing.Color.Transparent;
			distanceEditZ.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Normal;
			distanceEditZ.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
			resources.ApplyResources(distanceEditZ, "distanceEditZ");
			distanceEditZ.Name = "distanceEditZ";
			distanceEditZ.ShowCircleCursor = false;
			distanceEditZ.StatusProvider = statusProvider;
			toolTip.SetToolTip(distanceEditZ, resources.GetString("distanceEditZ.ToolTip"));
			// 
			// distanceEditY
			// 
			distanceEditY.BackColor = System.Drawing.Color.Transparent;
			distanceEditY.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Normal;
			distanceEditY.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
			resources.ApplyResources(distanceEditY, "distanceEditY");
			distanceEditY.Name = "distanceEditY";
			distanceEditY.ShowCircleCursor = false;
			distanceEditY.StatusProvider = statusProvider;
			toolTip.SetToolTip(distanceEditY, resources.GetString("distanceEditY.ToolTip"));
			// 
			// distanceEditX
			// 
			distanceEditX.BackColor = System.Drawing.Color.Transparent;
			distanceEditX.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Normal;
			distanceEditX.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
			resources.ApplyResources(distanceEditX, "distanceEditX");
			distanceEditX.Name = "distanceEditX";
			distanceEditX.ShowCircleCursor = false;
			distanceEditX.StatusProvider = statusProvider;
			toolTip.SetToolTip(distanceEditX, resources.GetString("distanceEditX.ToolTip"));
			// 
			// distanceEditYdmi
			// 
			distanceEditYdmi.BackColor = System.Drawing.Color.Transparent;
			distanceEditYdmi.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Normal;
			distanceEditYdmi.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
			resources.ApplyResources(distanceEditYdmi, "distanceEditYdmi");
			distanceEditYdmi.Name = "distanceEditYdmi";
			distanceEditYdmi.ShowCircleCursor = false;
			distanceEditYdmi.StatusProvider = statusProvider;
			toolTip.SetToolTip(distanceEditYdmi, resources.GetString("distanceEditYdmi.ToolTip"));
			// 
			// distanceEditXdmi
			// 
			distanceEditXdmi.BackColor = System.Drawing.Color.Transparent;
			distanceEditXdmi.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Normal;
			distanceEditXdmi.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
			resources.ApplyResources(distanceEditXdmi, "distanceEditXdmi");
			distanceEditXdmi.Name = "distanceEditXdmi";
			distanceEditXdmi.ShowCircleCursor = false;
			distanceEditXdmi.StatusProvider = statusProvider;
			toolTip.SetToolTip(distanceEditXdmi, resources.GetString("distanceEditXdmi.ToolTip"));
			// 
			// checkBoxQualityReport
			// 
			resources.ApplyResources(checkBoxQualityReport, "checkBoxQualityReport");
			checkBoxQualityReport.Checked = true;
			checkBoxQualityReport.CheckState = System.Windows.Forms.CheckState.Checked;
			tableLayoutPanel1.SetColumnSpan(checkBoxQualityReport, 2);
			checkBoxQualityReport.Name = "checkBoxQualityReport";
			checkBoxQualityReport.UseVisualStyleBackColor = true;
			// 
			// comboBoxMultipathSetting
			// 
			tableLayoutPanel1.SetColumnSpan(comboBoxMultipathSetting, 3);
			resources.ApplyResources(comboBoxMultipathSetting, "comboBoxMultipathSetting");
			comboBoxMultipathSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxMultipathSetting.FormattingEnabled = true;
			comboBoxMultipathSetting.Items.AddRange(new object[] { resources.GetString("comboBoxMultipathSetting.Items"), resources.GetString("comboBoxMultipathSetting.Items1"), resources.GetString("comboBoxMultipathSetting.Items2") });
			comboBoxMultipathSetting.Name = "comboBoxMultipathSetting";
			// 
			// labelMultipath
			// 
			resources.ApplyResources(labelMultipath, "labelMultipath");
			labelMultipath.Name = "labelMultipath";
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// comboBoxInitialAttitudeType
			// 
			tableLayoutPanel1.SetColumnSpan(comboBoxInitialAttitudeType, 3);
			resources.ApplyResources(comboBoxInitialAttitudeType, "comboBoxInitialAttitudeType");
			comboBoxInitialAttitudeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxInitialAttitudeType.FormattingEnabled = true;
			comboBoxInitialAttitudeType.Items.AddRange(new object[] { resources.GetString("comboBoxInitialAttitudeType.Items"), resources.GetString("comboBoxInitialAttitudeType.Items1"), resources.GetString("comboBoxInitialAttitudeType.Items2"), resources.GetString("comboBoxInitialAttitudeType.Items3") });
			comboBoxInitialAttitudeType.Name = "comboBoxInitialAttitudeType";
			// 
			// labelInitialAttitudeSource
			// 
			resources.ApplyResources(labelInitialAttitudeSource, "labelInitialAttitudeSource");
			labelInitialAttitudeSource.Name = "labelInitialAttitudeSource";
			// 
			// checkBoxOverrideStart
			// 
			resources.ApplyResources(checkBoxOverrideStart, "checkBoxOverrideStart");
			checkBoxOverrideStart.Name = "checkBoxOverrideStart";
			checkBoxOverrideStart.UseVisualStyleBackColor = true;
			checkBoxOverrideStart.CheckedChanged += new System.EventHandler(checkBoxOverrideStart_CheckedChanged);
			// 
			// checkBoxOverrideStop
			// 
			resources.ApplyResources(checkBoxOverrideStop, "checkBoxOverrideStop");
			checkBoxOverrideStop.Name = "checkBoxOverrideStop";
			checkBoxOverrideStop.UseVisualStyleBackColor = true;
			checkBoxOverrideStop.CheckedChanged += new System.EventHandler(checkBoxOverrideStop_CheckedChanged);
			// 
			// checkBoxGAMS
			// 
			resources.ApplyResources(checkBoxGAMS, "checkBoxGAMS");
			checkBoxGAMS.Name = "checkBoxGAMS";
			checkBoxGAMS.UseVisualStyleBackColor = true;
			checkBoxGAMS.CheckedChanged += new System.EventHandler(checkBoxGAMS_CheckedChanged);
			// 
			// checkBoxDMI
			// 
			resources.ApplyResources(checkBoxDMI, "checkBoxDMI");
			checkBoxDMI.Name = "checkBoxDMI";
			checkBoxDMI.UseVisualStyleBackColor = true;
			checkBoxDMI.CheckedChanged += new System.EventHandler(checkBoxDMI_CheckedChanged);
			// 
			// distanceEditZdmi
			// 
			distanceEditZdmi.BackColor = System.Drawing.Color.Transparent;
			distanceEditZdmi.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Normal;
			distanceEditZdmi.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
			resources.ApplyResources(distanceEditZdmi, "distanceEditZdmi");
			distanceEditZdmi.Name = "distanceEditZdmi";
			distanceEditZdmi.ShowCircleCursor = false;
			distanceEditZdmi.StatusProvider = statusProvider;
			toolTip.SetToolTip(distanceEditZdmi, resources.GetString("distanceEditZdmi.ToolTip"));
			// 
			// textBoxAntennaManufacturer
			// 
			tableLayoutPanel1.SetColumnSpan(textBoxAntennaManufacturer, 3);
			resources.ApplyResources(textBoxAntennaManufacturer, "textBoxAntennaManufacturer");
			textBoxAntennaManufacturer.Name = "textBoxAntennaManufacturer";
			textBoxAntennaManufacturer.ReadOnly = true;
			textBoxAntennaManufacturer.TabStop = false;
			// 
			// tableLayoutPanelLogStartTime
			// 
			resources.ApplyResources(tableLayoutPanelLogStartTime, "tableLayoutPanelLogStartTime");
			tableLayoutPanel1.SetColumnSpan(tableLayoutPanelLogStartTime, 3);
			tableLayoutPanelLogStartTime.Controls.Add(dateTimePickerLogStart, 0, 0);
			tableLayoutPanelLogStartTime.Controls.Add(labelMaxStartTime, 1, 0);
			tableLayoutPanelLogStartTime.Name = "tableLayoutPanelLogStartTime";
			// 
			// dateTimePickerLogStart
			// 
			resources.ApplyResources(dateTimePickerLogStart, "dateTimePickerLogStart");
			dateTimePickerLogStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerLogStart.Name = "dateTimePickerLogStart";
			dateTimePickerLogStart.ShowUpDown = true;
			// 
			// labelMaxStartTime
			// 
			resources.ApplyResources(labelMaxStartTime, "labelMaxStartTime");
			labelMaxStartTime.Name = "labelMaxStartTime";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// browseFileOutputFile
			// 
			resources.ApplyResources(browseFileOutputFile, "browseFileOutputFile");
			browseFileOutputFile.BackColor = System.Drawing.Color.Transparent;
			browseFileOutputFile.DisplayMultiFileNames = false;
			browseFileOutputFile.FileDialogType = Brimeto.Sdk.UI.enumFileDialogType.FolderBrowserDialog;
			browseFileOutputFile.MultiSelect = false;
			browseFileOutputFile.Name = "browseFileOutputFile";
			browseFileOutputFile.StatusProvider = null;
			browseFileOutputFile.TextChanged += new System.EventHandler(BrowseFileOutputFile_TextChanged);
			// 
			// browseFileNavFile
			// 
			resources.ApplyResources(browseFileNavFile, "browseFileNavFile");
			browseFileNavFile.BackColor = System.Drawing.Color.Transparent;
			browseFileNavFile.DisplayMultiFileNames = false;
			browseFileNavFile.FileDialogType = Brimeto.Sdk.UI.enumFileDialogType.FolderBrowserDialog;
			browseFileNavFile.MultiSelect = false;
			browseFileNavFile.Name = "browseFileNavFile";
			browseFileNavFile.StatusProvider = null;
			browseFileNavFile.TextChanged += new System.EventHandler(browseFileNavFile_TextChanged);
			// 
			// buttonViewTrajectory
			// 
			resources.ApplyResources(buttonViewTrajectory, "buttonViewTrajectory");
			buttonViewTrajectory.Name = "buttonViewTrajectory";
			buttonViewTrajectory.TabStop = false;
			buttonViewTrajectory.UseVisualStyleBackColor = true;
			buttonViewTrajectory.Click += new System.EventHandler(buttonViewTrajectory_Click);
			// 
			// toolTip
			// 
			toolTip.AutoPopDelay = 30000;
			toolTip.InitialDelay = 15000;
			toolTip.ReshowDelay = 15000;
			toolTip.ToolTipTitle = "Batch";
			// 
			// ultraExplorerBar
			// 
			ultraExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraExplorerBar, "ultraExplorerBar");
			ultraExplorerBar.AnimationEnabled = false;
			appearance1.Cursor = System.Windows.Forms.Cursors.Default;
			ultraExplorerBar.Appearance = appearance1;
			ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			ultraExplorerBar.Controls.Add(ultraExplorerBarContainerControl);
			ultraGroup.Container = ultraExplorerBarContainerControl;
			ultraGroup.Key = "PosPac";
			ultraGroup.Settings.ContainerHeight = 552;
			ultraGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
			ultraGroup.Settings.ItemAreaInnerMargins.Bottom = 3;
			ultraGroup.Settings.ItemAreaInnerMargins.Left = 3;
			ultraGroup.Settings.ItemAreaInnerMargins.Right = 3;
			ultraGroup.Settings.ItemAreaInnerMargins.Top = 3;
			ultraGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			ultraGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ultraGroup, "ultraGroup1");
			this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] { ultraGroup });
			appearance2.Cursor = System.Windows.Forms.Cursors.Arrow;
			ultraExplorerBar.GroupSettings.AppearancesSmall.ActiveHeaderAppearance = appearance2;
			ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
			ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
			ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
			ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
			ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
			ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
			ultraExplorerBar.GroupSpacing = 4;
			ultraExplorerBar.Margins.Bottom = 4;
			ultraExplorerBar.Margins.Left = 4;
			ultraExplorerBar.Margins.Right = 4;
			ultraExplorerBar.Margins.Top = 4;
			ultraExplorerBar.Name = "ultraExplorerBar";
			ultraExplorerBar.SettingsKey = "ultraExplorerBar";
			ultraExplorerBar.ShowDefaultContextMenu = false;
			ultraExplorerBar.TabStop = false;
			ultraExplorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(ultraExplorerBar_GroupCollapsing);
			// 
			// PosPacComputationCmdUI
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			base.Controls.Add(ultraExplorerBar);
			base.Name = "PosPacComputationCmdUI";
			this.Load += new System.EventHandler(PosPacComputationCmdUI_Load);
			base.Controls.SetChildIndex(ultraExplorerBar, 0);
			base.Controls.SetChildIndex(ButtonPanel, 0);
			ButtonPanel.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanelLogStopTime.ResumeLayout(false);
			tableLayoutPanelLogStopTime.PerformLayout();
			tableLayoutPanelLogStartTime.ResumeLayout(false);
			tableLayoutPanelLogStartTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)ultraExplorerBar).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Leaves the group collapse uncancelled.
		/// </summary>
		private void ultraExplorerBar_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs args)
		{
			args.Cancel = false;
		}

		/// <summary>
		/// Time span of the navigation data in the chosen raw folder. It stays an empty range until
		/// UpdateDatesConstraints loads it, and it is the base the start and stop overrides are
		/// measured from.
		/// </summary>
		private TimeRange navTimeRange = new TimeRange();

		/// <summary>
		/// The "as" cast leaves posPacComputationCmd null when the command is another type;
		/// StartJob casts Command directly instead.
		/// </summary>
		public PosPacComputationCmdUI(Brimeto.Vce.UI.Interfaces.ICommand cmd, Data.MobileMapping.MobileMappingMission mission) : base(cmd)
		{
			posPacComputationCmd = cmd as PosPacComputationCmd;
			InitializeComponent();
			mxdbMission = mission;
		}

		/// <summary>
		/// Resolves the project that hosts the mission. When there is no mission, or the helper
		/// finds no host, it falls back to the office's current project.
		/// </summary>
		private Project HostProject
		{
			get
			{
				Data.MobileMapping.MobileMappingMission mobileMappingMission = mxdbMission;
				Project project;
				if (mobileMappingMission == null)
				{
					project = null;
				}
				else
				{
					project = Brimeto.Vce.Core.Helper.GetHostProject(mobileMappingMission);
				}
				if (project == null)
				{
					project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
				}
				return project;
			}
		}

		/// <summary>
		/// The latest processor, set by StartJob or LoadJobResults; Dispose discards its
		/// trajectory.
		/// </summary>
		internal PosPacProcessor Job
		{
			get
			{
				return job;
			}
			private set
			{
				job = value;
			}
		}

		/// <summary>
		/// Only a folder that exists and passes raw data validation triggers a reload of the
		/// cut-off limits, because UpdateDatesConstraints reads navigation data from it.
		/// </summary>
		private void browseFileNavFile_TextChanged(object sender, EventArgs e)
		{
			if (IsNavFolderValid() && BatchParameters.ValidateRawDataFolder(browseFileNavFile.Text.Trim()))
			{
				UpdateDatesConstraints();
			}
		}

		/// <summary>
		/// The existing-PFIX option is offered only when the output folder exists and some
		/// subfolder at any depth that matches the extract folder pattern holds at least one file.
		/// In every other case the option is unchecked and disabled, and so is the PFIX browser.
		/// </summary>
		private void BrowseFileOutputFile_TextChanged(object sender, EventArgs e)
		{
			if (IsOutputFolderValid())
			{
				string outputFolder = browseFileOutputFile.Text.Trim();
				if (Directory.Exists(outputFolder))
				{
					List<string> extractFolders = Directory.GetDirectories(outputFolder, MobileMappingPospacHelper.GetExtractFolder(), SearchOption.AllDirectories).ToList();
					if (extractFolders.FirstOrDefault(folder => Directory.GetFiles(folder).Length > 0) != null)
					{
						checkBoxUseExistingPfix.Enabled = true;
						return;
					}
				}
			}
			checkBoxUseExistingPfix.Checked = false;
			checkBoxUseExistingPfix.Enabled = false;
			browseFilePfixFile.Enabled = false;
		}

		/// <summary>
		/// Called only to refresh the error marker, so the result is ignored.
		/// </summary>
		private void BrowseFilePfixFile_TextChanged(object sender, EventArgs e)
		{
			IsPfixValid();
		}

		/// <summary>
		/// When the option is turned off, the empty error text clears any marker left on the PFIX
		/// browser, which no longer takes part in validation.
		/// </summary>
		private void CheckBoxUseExistingPfix_CheckedChanged(object sender, EventArgs e)
		{
			bool use = checkBoxUseExistingPfix.Checked;
			browseFilePfixFile.Enabled = use;
			if (use)
			{
				IsPfixValid();
			}
			else
			{
				statusProvider.SetError(browseFilePfixFile, "");
			}
			UpdateUseExistingPfixTooltip();
		}

		/// <summary>
		/// Cut-offs apply only while their box is checked; GetStartTimeFromGui and
		/// GetStopTimeFromGui return null otherwise.
		/// </summary>
		private void checkBoxOverrideStart_CheckedChanged(object sender, EventArgs e)
		{
			dateTimePickerLogStart.Enabled = checkBoxOverrideStart.Checked;
		}

		private void checkBoxOverrideStop_CheckedChanged(object sender, EventArgs e)
		{
			dateTimePickerLogStop.Enabled = checkBoxOverrideStop.Checked;
		}

		/// <summary>
		/// VerifyMissionPopulatedAtOutputFolder runs first so the prefilled folders fire their
		/// TextChanged handlers before the defaults are set. From the device lookups on, the
		/// mission is dereferenced directly, so the panel must be created with a mission.
		/// </summary>
		private void PosPacComputationCmdUI_Load(object sender, EventArgs e)
		{
			VerifyMissionPopulatedAtOutputFolder();
			LoadBaseStations();
			comboBoxProcessingMode.SelectedIndex = ProcessorTypeInverseMap[Schema.PostProcessorType.Single];
			GamsDevice gamsDevice = mxdbMission.GetNavigationDevice<GamsDevice>();
			checkBoxGAMS.Enabled = gamsDevice.Enabled;
			checkBoxGAMS.Checked = false;
			if (gamsDevice.Enabled)
			{
				Vector3D gamsLeverArm = gamsDevice.InstallationLeverArm;
				distanceEditX.SetDistance(gamsLeverArm.X, HostProject);
				distanceEditY.SetDistance(gamsLeverArm.Y, HostProject);
				distanceEditZ.SetDistance(gamsLeverArm.Z, HostProject);
				comboBoxGamsLeverArmSd.SelectedIndex = 0;
			}
			DmiDevice dmiDevice = mxdbMission.GetNavigationDevice<DmiDevice>();
			checkBoxDMI.Checked = false;
			checkBoxDMI.Enabled = dmiDevice.Enabled;
			if (dmiDevice.Enabled)
			{
				Vector3D dmiLeverArm = dmiDevice.InstallationLeverArm;
				distanceEditXdmi.SetDistance(dmiLeverArm.X, HostProject);
				distanceEditYdmi.SetDistance(dmiLeverArm.Y, HostProject);
				distanceEditZdmi.SetDistance(dmiLeverArm.Z, HostProject);
				comboBoxDmiLeverArmSd.SelectedIndex = 0;
			}
			mxdbMission.GetGnssAntennaInfo(out string manufacturer, out string type);
			textBoxAntennaManufacturer.Text = manufacturer;
			textBoxAntennaType.Text = type;
			// The attitude list is rebuilt before the selection, because the inverse map must hold
			// IN_PRIMARY, and it does in the list used when GAMS is off.
			UpdateInitialAttitudeSources();
			comboBoxInitialAttitudeType.SelectedIndex = AttitudeSourceTypeInverseMap[Schema.InitialAttitudeSourceType.IN_PRIMARY];
			// Selects the middle of the three multipath entries.
			comboBoxMultipathSetting.SelectedIndex = 1;
		}

		/// <summary>
		/// The chained assignment enables the GAMS lever arm edits, its deviation label and its
		/// combo together. The list is rebuilt before an entry is picked, because clearing the
		/// items drops the selection and the inverse map lookup fails for a type not in the current
		/// list: on selects IN_STD (index 1), off selects IN_PRIMARY (index 0).
		/// </summary>
		private void checkBoxGAMS_CheckedChanged(object sender, EventArgs e)
		{
			distanceEditX.Enabled = distanceEditY.Enabled = distanceEditZ.Enabled = (labelGamsLeverArmDeviation.Enabled = (comboBoxGamsLeverArmSd.Enabled = checkBoxGAMS.Checked));
			UpdateInitialAttitudeSources();
			if (checkBoxGAMS.Checked)
			{
				comboBoxInitialAttitudeType.SelectedIndex = AttitudeSourceTypeInverseMap[Schema.InitialAttitudeSourceType.IN_STD];
				return;
			}
			comboBoxInitialAttitudeType.SelectedIndex = AttitudeSourceTypeInverseMap[Schema.InitialAttitudeSourceType.IN_PRIMARY];
		}

		/// <summary>
		/// Enables the DMI deviation combo, its label and the three DMI lever arm edits together
		/// from the checkbox state.
		/// </summary>
		private void checkBoxDMI_CheckedChanged(object sender, EventArgs e)
		{
			labelDmiLeverArmDeviation.Enabled = (comboBoxDmiLeverArmSd.Enabled = checkBoxDMI.Checked);
			distanceEditXdmi.Enabled = (distanceEditYdmi.Enabled = (distanceEditZdmi.Enabled = labelDmiLeverArmDeviation.Enabled));
		}

		private void Ok_Click(object sender, EventArgs e)
		{
			if (ValidateInput())
				StartJob();
		}

		/// <summary>
		/// Enabled only after LoadJobResults, so Job and its Result exist. It applies the
		/// trajectory, opens the colorization view and closes the command.
		/// </summary>
		private void buttonViewTrajectory_Click(object sender, EventArgs e)
		{
			Job.Result.ApplyTrajectory();
			buttonViewTrajectory.Enabled = false;
			Ok.Enabled = true;
			LaunchViewTrajectory();
			CloseCommand();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			CloseCommand();
		}

		/// <summary>
		/// Restores the form from a finished job's options. The folder TextChanged handlers are
		/// unhooked while the paths are written, so restoring them does not recompute the cut-off
		/// limits or reset the existing-PFIX option.
		/// </summary>
		internal void LoadJobResults(PosPacProcessor job)
		{
			Job = job;
			BatchParameters options = Job.Options;
			mxdbMission = options.Mission;
			browseFileNavFile.TextChanged -= new EventHandler(browseFileNavFile_TextChanged);
			browseFileNavFile.Text = options.NavPath;
			browseFileNavFile.TextChanged += new EventHandler(browseFileNavFile_TextChanged);
			browseFileOutputFile.TextChanged -= new EventHandler(BrowseFileOutputFile_TextChanged);
			browseFileOutputFile.Text = options.OutputFolder;
			browseFileOutputFile.TextChanged += new EventHandler(BrowseFileOutputFile_TextChanged);
			// Stations are re-checked by matching their path column against the files the job
			// used.
			listViewStations.Items.Cast<ListViewItem>().ForEach(MarkStationFilesWhereUsed);
			comboBoxProcessingMode.SelectedIndex = ProcessorTypeInverseMap[options.ProcessorType];
			comboBoxInitialAttitudeType.SelectedIndex = AttitudeSourceTypeInverseMap[options.InitialAttitudeSource];
			// Relies on the multipath enum values matching the combo item order 0 to 2.
			comboBoxMultipathSetting.SelectedIndex = (int)options.Multipath;
			checkBoxGAMS.Checked = options.EnableGams;
			options.GetGamsBaselineVector(out double x, out double y, out double z);
			distanceEditX.SetDistance(x, HostProject);
			distanceEditY.SetDistance(y, HostProject);
			distanceEditZ.SetDistance(z, HostProject);
			// A missing deviation falls back to the first combo entry.
			if (options.GamsLeverArmDeviation.HasValue)
			{
				comboBoxGamsLeverArmSd.SelectedIndex = (int)options.GamsLeverArmDeviation.Value;
			}
			else
			{
				comboBoxGamsLeverArmSd.SelectedIndex = 0;
			}
			checkBoxDMI.Checked = options.EnableDmi;
			options.GetDmiLeverArm(out x, out y, out z);
			distanceEditXdmi.SetDistance(x, HostProject);
			distanceEditYdmi.SetDistance(y, HostProject);
			distanceEditZdmi.SetDistance(z, HostProject);
			if (options.DmiLeverArmDeviation.HasValue)
			{
				comboBoxDmiLeverArmSd.SelectedIndex = (int)options.DmiLeverArmDeviation.Value;
			}
			else
			{
				comboBoxDmiLeverArmSd.SelectedIndex = 0;
			}
			textBoxAntennaManufacturer.Text = options.AntennaManufacturer;
			textBoxAntennaType.Text = options.AntennaType;
			// OK stays disabled while results are shown; the View Trajectory button, or
			// EnableControlsAfterFailure, turns it back on. The PDF report and plots open only
			// when the QC report was requested.
			Brimeto.Vce.Core.GlobalSelection.Clear();
			Job.Result.ShowTrajectory();
			buttonViewTrajectory.Enabled = true;
			Ok.Enabled = false;
			if (options.QcReportEnabled)
			{
				Job.Result.OpenPdfReport();
				Job.Result.ShowPlots();
			}
		}

		/// <summary>
		/// Puts the buttons back into the state that allows a new run after a job fails.
		/// </summary>
		internal void EnableControlsAfterFailure()
		{
			buttonViewTrajectory.Enabled = false;
			Ok.Enabled = true;
		}

		/// <summary>
		/// Tries three raw data locations in turn. The first is the "raw" folder beside the
		/// navigation file's folder, so a file in A/B/navproc gives A/B/raw. Next comes a "3 - Post
		/// Processing/raw" folder four levels above navproc, which only needs to exist. Last is the
		/// same subpath under the folder of the mission's import source.
		/// </summary>
		private void VerifyMissionPopulatedAtOutputFolder()
		{
			if (mxdbMission == null)
			{
				return;
			}
			if (!string.IsNullOrEmpty(mxdbMission.ActiveNavigationFile))
			{
				string navPath = Path.GetDirectoryName(mxdbMission.ActiveNavigationFile);
				string rawDataPath = Path.Combine(Directory.GetParent(navPath).FullName, RAW_DATA_FOLDER_LAST_SUBFOLDER);
				if (BatchParameters.ValidateRawDataFolder(rawDataPath))
				{
					browseFileNavFile.Text = rawDataPath;
				}
				if (string.IsNullOrEmpty(browseFileNavFile.Text))
				{
					rawDataPath = Path.Combine(Path.Combine(navPath, "..", "..", "..", ".."), "3 - Post Processing", RAW_DATA_FOLDER_LAST_SUBFOLDER);
					if (Directory.Exists(rawDataPath))
					{
						browseFileNavFile.Text = Path.GetFullPath(rawDataPath);
					}
					else
					{
						rawDataPath = Path.Combine(Path.GetDirectoryName(MobileMappingHelper.ImportSource(HostProject.Concordance, mxdbMission.SerialNumber)), "3 - Post Processing", RAW_DATA_FOLDER_LAST_SUBFOLDER);
						if (BatchParameters.ValidateRawDataFolder(rawDataPath))
						{
							browseFileNavFile.Text = rawDataPath;
						}
					}
				}
			}
			// A saved project named Site1 in folder Jobs gives the output folder
			// Jobs/Site1/PosPac. The default PFIX file is prefilled only if it validates, and an
			// unsaved project only raises a warning.
			Project project = mxdbMission.HostingProject as Project;
			if (project != null)
			{
				if (!string.IsNullOrWhiteSpace(project.ProjectName))
				{
					string projectFolder = Path.GetDirectoryName(project.ProjectName);
					string projectName = Path.GetFileNameWithoutExtension(project.ProjectName);
					if (!string.IsNullOrEmpty(projectFolder) && !string.IsNullOrEmpty(projectName))
					{
						browseFileOutputFile.Text = Path.Combine(projectFolder, projectName, "PosPac");
						if (BatchParameters.ValidatePfixFile(GeneratePfixCmd.DefaultPfixFileName))
						{
							browseFilePfixFile.Text = GeneratePfixCmd.DefaultPfixFileName;
						}
					}
				}
				else
				{
					VceMessageBox.ShowWarning(StrongTable.PosPacProcessing_ProjectUnsaved);
				}
			}
		}

		/// <summary>
		/// Uses &amp;= rather than &amp;&amp; so that every check runs and each failing control
		/// gets its own error marker.
		/// </summary>
		private bool ValidateInput()
		{
			bool valid = IsNavFolderValid();
			valid &= IsOutputFolderValid();
			valid &= IsGamsLeverArmValid();
			valid &= IsDmiLeverArmValid();
			valid &= BatchParameters.ValidateRawDataFolder(browseFileNavFile.Text.Trim());
			valid &= IsPfixValid();
			return valid;
		}

		/// <summary>
		/// The folder must exist. This text is not trimmed, while the raw data check in
		/// ValidateInput trims it.
		/// </summary>
		private bool IsNavFolderValid()
		{
			if (string.IsNullOrEmpty(browseFileNavFile.Text) || !Directory.Exists(browseFileNavFile.Text))
			{
				statusProvider.SetError(browseFileNavFile, StrongTable.PosPacProcessing_PathIsInvalidOrEmpty);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only rejects empty text; this method does not check that the folder exists.
		/// </summary>
		private bool IsOutputFolderValid()
		{
			if (string.IsNullOrEmpty(browseFileOutputFile.Text))
			{
				statusProvider.SetError(browseFileOutputFile, StrongTable.PosPacProcessing_PathIsInvalidOrEmpty);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Always valid while the existing-PFIX option is unchecked; otherwise the file must exist
		/// and pass PFIX validation.
		/// </summary>
		private bool IsPfixValid()
		{
			if (checkBoxUseExistingPfix.Checked)
			{
				if (string.IsNullOrEmpty(browseFilePfixFile.Text) || !File.Exists(browseFilePfixFile.Text))
				{
					statusProvider.SetError(browseFilePfixFile, StrongTable.PosPacProcessing_PathIsInvalidOrEmpty);
					return false;
				}
				if (!BatchParameters.ValidatePfixFile(browseFilePfixFile.Text.Trim()))
				{
					statusProvider.SetError(browseFilePfixFile, StrongTable.PosPacProcessing_InvalidPFIXFile);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Marks the edit with an error when it reports its value invalid.
		/// </summary>
		private bool IsPositionValid(DistanceEdit edit)
		{
			if (!edit.IsValid)
			{
				statusProvider.SetError(edit, StrongTable.PosPacProcessing_InvalidDistanceValue);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Example: navigation 1000–5000 s and runs 1100–4990 s give a start limit of 1100−1000−30
		/// = 70 s and a stop limit of 5000−4990−1 = 9 s. Negative limits are clamped to 0, and both
		/// stay 0 if either range is invalid.
		/// </summary>
		private void UpdateDatesConstraints()
		{
			int maxStartSeconds = 0;
			int maxStopSeconds = 0;
			navTimeRange = BatchParameters.LoadNavTimeRange(mxdbMission, browseFileNavFile.Text.Trim());
			TimeRange runsTimeRange = mxdbMission.TimeRangeOfRuns;
			if (navTimeRange.Valid && runsTimeRange.Valid)
			{
				maxStartSeconds = (int)(runsTimeRange.Start - navTimeRange.Start - IgnoreStartTimeOffset);
				if (maxStartSeconds < 0)
				{
					maxStartSeconds = 0;
				}
				maxStopSeconds = (int)(navTimeRange.Stop - runsTimeRange.Stop - IgnoreEndTimeOffset);
				if (maxStopSeconds < 0)
				{
					maxStopSeconds = 0;
				}
			}
			TimeSpan maxStart = TimeSpan.FromSeconds(maxStartSeconds);
			TimeSpan maxStop = TimeSpan.FromSeconds(maxStopSeconds);
			// Each picker holds an offset as a time of day after today's midnight: MinDate is
			// zero, MaxDate is the limit, and the value is reset to zero.
			dateTimePickerLogStart.MaxDate = DateTime.Today + maxStart;
			dateTimePickerLogStart.MinDate = DateTime.Today;
			dateTimePickerLogStart.Value = DateTime.Today;
			dateTimePickerLogStop.MaxDate = DateTime.Today + maxStop;
			dateTimePickerLogStop.MinDate = DateTime.Today;
			dateTimePickerLogStop.Value = DateTime.Today;
			labelMaxStartTime.Text = string.Format(StrongTable.PosPacProcessing_MaxCutoff, maxStart.ToString("hh':'mm':'ss"));
			labelMaxStopTime.Text = string.Format(StrongTable.PosPacProcessing_MaxCutoff, maxStop.ToString("hh':'mm':'ss"));
		}

		/// <summary>
		/// Every station starts checked, and its StaticBlock goes in Tag for
		/// GetSelectedBaseStations. Columns size to their content, or to the headers when the list
		/// is empty.
		/// </summary>
		private void LoadBaseStations()
		{
			if (HostProject != null)
			{
				List<StaticBlock> baseStations = BatchParameters.FindBaseStations(HostProject);
				ListViewItem[] items = baseStations.Select(station => new ListViewItem(new string[] { station.FriendlyName, station.FileProperties.FullName })
				{
					Checked = true,
					Tag = station
				}).ToArray();
				listViewStations.Items.Clear();
				listViewStations.Items.AddRange(items);
				listViewStations.AutoResizeColumns(items.Any() ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize);
			}
		}

		/// <summary>
		/// Each list has two entries: EML_STD and IN_STD with GAMS, IN_PRIMARY and MON_STD without.
		/// Clearing the items drops the selection, so callers must choose a new entry afterwards.
		/// </summary>
		private void UpdateInitialAttitudeSources()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosPacComputationCmdUI));
			if (checkBoxGAMS.Checked)
			{
				comboBoxInitialAttitudeType.Items.Clear();
				comboBoxInitialAttitudeType.Items.AddRange(new object[] { resources.GetString("comboBoxInitialAttitudeType.GamsItems"), resources.GetString("comboBoxInitialAttitudeType.GamsItems1") });
				AttitudeSourceTypeMap = new Dictionary<int, Schema.InitialAttitudeSourceType> { { 0, Schema.InitialAttitudeSourceType.EML_STD }, { 1, Schema.InitialAttitudeSourceType.IN_STD } };
			}
			else
			{
				comboBoxInitialAttitudeType.Items.Clear();
				comboBoxInitialAttitudeType.Items.AddRange(new object[] { resources.GetString("comboBoxInitialAttitudeType.NoGamsItems"), resources.GetString("comboBoxInitialAttitudeType.NoGamsItems1") });
				AttitudeSourceTypeMap = new Dictionary<int, Schema.InitialAttitudeSourceType> { { 0, Schema.InitialAttitudeSourceType.IN_PRIMARY }, { 1, Schema.InitialAttitudeSourceType.MON_STD } };
			}
			AttitudeSourceTypeInverseMap = AttitudeSourceTypeMap.ToDictionary(pair => pair.Value, pair => pair.Key);
		}

		/// <summary>
		/// Only checked rows with a StaticBlock tag count. ToList takes a snapshot, so the later
		/// Any check and the stations passed on come from the same rows.
		/// </summary>
		private IEnumerable<StaticBlock> GetSelectedBaseStations()
		{
			return listViewStations.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Tag).OfType<StaticBlock>().ToList();
		}

		/// <summary>
		/// The warning text shows only while an existing PFIX file is in use.
		/// </summary>
		private void UpdateUseExistingPfixTooltip()
		{
			if (checkBoxUseExistingPfix.Checked)
			{
				ultraLabel1.Text = StrongTable.PosPacProcessing_PFIXWarningMessage;
			}
			else
			{
				ultraLabel1.Text = "";
			}
		}

		/// <summary>
		/// Returns silently when the mission's host is not a Project. After that, each setter
		/// failure shows its message and returns before any job is created.
		/// </summary>
		private void StartJob()
		{
			if (!(mxdbMission.HostingProject is Project))
			{
				return;
			}
			// LocatePosPacExecutable is passed as a delegate, so the executable search runs when
			// BatchParameters calls it, not here.
			BatchParameters options = new BatchParameters(mxdbMission, browseFileOutputFile.Text.Trim(), LocatePosPacExecutable);
			mxdbMission.GetGnssAntennaInfo(out string manufacturer, out string type);
			if (!options.SetAntenna(manufacturer, type))
			{
				VceMessageBox.ShowError(StrongTable.PosPacProcessing_InvalidAntenna);
				return;
			}
			if (checkBoxUseExistingPfix.Checked && !options.SetPfixFilePath(browseFilePfixFile.Text.Trim()))
			{
				VceMessageBox.ShowError(StrongTable.PosPacProcessing_InvalidPFIXFile);
				return;
			}
			IEnumerable<StaticBlock> stationsToProcess = GetSelectedBaseStations();
			if (!stationsToProcess.Any())
			{
				VceMessageBox.ShowError(StrongTable.PosPacProcessing_NoReferenceStationSelected);
				return;
			}
			if (!options.SetMultiSingleBaseStations(stationsToProcess, out string badfile))
			{
				VceMessageBox.ShowError(string.IsNullOrEmpty(badfile) ? StrongTable.PosPacProcessing_InvalidStations : string.Format(StrongTable.PosPacProcessing_InvalidStationName, badfile));
				return;
			}
			if (!options.SetNavPath(browseFileNavFile.Text.Trim()))
			{
				VceMessageBox.ShowError(string.Format(StrongTable.PosPacProcessing_NoRawFilesInFolder, browseFileNavFile.Text.Trim()));
				return;
			}
			// Combo indexes go through the maps. The cut-off times are null unless overridden.
			options.ProcessorType = ProcessorTypeMap[comboBoxProcessingMode.SelectedIndex];
			options.StartTimeGpsWeekSeconds = GetStartTimeFromGui();
			options.StopTimeGpsWeekSeconds = GetStopTimeFromGui();
			options.EnableGams = checkBoxGAMS.Checked;
			if (checkBoxGAMS.Checked)
			{
				options.SetGamsBaselineVector(distanceEditX.Distance, distanceEditY.Distance, distanceEditZ.Distance);
				// The deviation enums are cast straight from the combo indexes, so their values
				// must follow the six-item order. The DMI scale factor is taken from the mission's
				// DMI device.
				options.GamsLeverArmDeviation = (Schema.GAMSLeverArmSDType)comboBoxGamsLeverArmSd.SelectedIndex;
			}
			options.EnableDmi = checkBoxDMI.Checked;
			if (checkBoxDMI.Checked)
			{
				options.SetDmiLeverArm(distanceEditXdmi.Distance, distanceEditYdmi.Distance, distanceEditZdmi.Distance);
				options.DmiLeverArmDeviation = (Schema.DMILeverArmSDType)comboBoxDmiLeverArmSd.SelectedIndex;
				options.SetDmiScaleFactor(mxdbMission.GetNavigationDevice<DmiDevice>().ScaleFactor);
			}
			options.Multipath = (Schema.MultipathType)comboBoxMultipathSetting.SelectedIndex;
			// Must read the current map, which matches the attitude list that was built last.
			options.InitialAttitudeSource = AttitudeSourceTypeMap[comboBoxInitialAttitudeType.SelectedIndex];
			options.QcReportEnabled = checkBoxQualityReport.Checked;
			// Completion callbacks come from the command. UiThreadAction runs work on the main
			// window thread through a blocking Invoke.
			Job = new PosPacProcessor(options)
			{
				JobCompleted = ((PosPacComputationCmd)Command).JobCompleted,
				NotifyJobFinished = ((PosPacComputationCmd)Command).JobFinished,
				DisplayError = ViewErrors,
				UiThreadAction = delegate (Action executeInUiThreadAction)
				{
					UIManager.BrimetoOffice.TheOffice.MainWindow.Form.Invoke(executeInUiThreadAction);
				}
			};
			options.BackupSBET = checkBoxSbetBackup.Checked;
			MobileMappingJobAdapter jobAdapter = new MobileMappingJobAdapter(Job, UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			// On failure a message is shown only if one was returned. On success the log view
			// command is run and OK is disabled before the job starts.
			if (!jobAdapter.PrepareJob(out string message))
			{
				if (!string.IsNullOrEmpty(message))
				{
					VceMessageBox.ShowError(message);
				}
			}
			else
			{
				((IExecuteCommandProcessor)UIManager.BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(StrongTable.PosPacProcessing_ViewPospacLog, Array.Empty<object>());
				Ok.Enabled = false;
				jobAdapter.StartJob();
			}
		}

		/// <summary>
		/// Can be called off the UI thread; in that case it re-posts itself with BeginInvoke and
		/// returns at once.
		/// </summary>
		private void ViewErrors(IMobileMappingJob job, string errorMessage)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action(() => ViewErrors(job, errorMessage)));
				return;
			}
			VceMessageBox.ShowError(errorMessage);
		}

		/// <summary>
		/// Column 1 holds the station file path, compared without regard to case against the job's
		/// base station files.
		/// </summary>
		private void MarkStationFilesWhereUsed(ListViewItem item)
		{
			item.Checked = Job.Options.BaseStationFiles.Any((string a) => string.Equals(a, item.SubItems[1].Text, StringComparison.InvariantCultureIgnoreCase));
		}

		/// <summary>
		/// The picker offset from MinDate is added to the navigation start: a picker at 00:01:10
		/// gives 70 s after the start. The result is converted with the mission's leap seconds to
		/// GPS week seconds.
		/// </summary>
		private double? GetStartTimeFromGui()
		{
			if (!checkBoxOverrideStart.Checked)
			{
				return null;
			}
			DateTime logStart = navTimeRange.Start.UtcDateTime;
			TimeSpan spanStart = dateTimePickerLogStart.Value - dateTimePickerLogStart.MinDate;
			return TimeStamp.FromUtcDateTime(logStart.AddSeconds(spanStart.TotalSeconds), mxdbMission.POSLeapSeconds).GpsWeekSeconds;
		}

		/// <summary>
		/// The offset is subtracted from the navigation stop: 00:00:09 gives 9 s before the stop.
		/// </summary>
		private double? GetStopTimeFromGui()
		{
			if (!checkBoxOverrideStop.Checked)
			{
				return null;
			}
			DateTime logStop = navTimeRange.Stop.UtcDateTime;
			TimeSpan spanStop = dateTimePickerLogStop.Value - dateTimePickerLogStop.MinDate;
			return TimeStamp.FromUtcDateTime(logStop.AddSeconds(-spanStop.TotalSeconds), mxdbMission.POSLeapSeconds).GpsWeekSeconds;
		}

		private void LaunchViewTrajectory()
		{
			MissionTrajectoryColorizationCmd cmd = new MissionTrajectoryColorizationCmd();
			cmd.Execute(new object[] { 4.ToString() });
		}

		/// <summary>
		/// Returns the path found when there is no alternative or both are the same. Otherwise the
		/// user chooses: Yes takes the alternative, No the first path, and anything else returns
		/// null. When nothing is found, a file dialog under Program Files (x86) is shown, and
		/// cancelling it returns null.
		/// </summary>
		private string LocatePosPacExecutable()
		{
			string posbatPath = BatchParameters.FindLatestPosbatVersion(BatchParameters.PosPacInstallationFolders().Append(PosPacExecutableFolderNameDefault), out string alternativePosbatPath);
			if (!string.IsNullOrEmpty(posbatPath))
			{
				if (posbatPath.Equals(alternativePosbatPath) || string.IsNullOrEmpty(alternativePosbatPath))
				{
					return posbatPath;
				}
				DialogResult result = DialogResult.Cancel;
				// Blocks until the question delegate has run on this control's thread. The caller
				// must therefore be on another thread, or the wait never ends.
				BeginInvoke(new Action(() =>
				{
					result = VceMessageBox.ShowQuestionYesNoCancel(UIManager.BrimetoOffice.TheOffice.MainWindow.Form, StrongTable.PosPacProcessing_YesNoDesktopCmdLineApp, StrongTable.PosPacProcessing_MultiExecs);
				})).AsyncWaitHandle.WaitOne();
				if (result == DialogResult.Yes)
				{
					return alternativePosbatPath;
				}
				if (result != DialogResult.No)
				{
					return null;
				}
				return posbatPath;
			}
			using (OpenFileDialog posbatSelection = new OpenFileDialog())
			{
				posbatSelection.Filter = StrongTable.PosPacProcessing_LocatePospacBatchExecFilter;
				posbatSelection.Title = StrongTable.PosPacProcessing_LocatePospacBatchExec;
				posbatSelection.Multiselect = false;
				posbatSelection.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
				if (posbatSelection.ShowDialog() != DialogResult.OK)
				{
					return null;
				}
				return posbatSelection.FileName;
			}
		}

		/// <summary>
		/// The IsDisposed guard makes a second call do nothing. Before the base disposal, any
		/// trajectory held by the current job result is discarded.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (IsDisposed)
			{
				return;
			}
			PosPacProcessor tempJob = Job;
			if (tempJob != null)
			{
				BatchResult tempJobResult = tempJob.Result;
				if (tempJobResult != null)
				{
					tempJobResult.DiscardTrajectory();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Processor index 0 is Single and 1 is Multi. The four-entry attitude map holds only until
		/// UpdateInitialAttitudeSources replaces it.
		/// </summary>
		static PosPacComputationCmdUI()
		{
			ProcessorTypeMap = new Dictionary<int, Schema.PostProcessorType> { { 0, Schema.PostProcessorType.Single }, { 1, Schema.PostProcessorType.Multi } };
			ProcessorTypeInverseMap = ProcessorTypeMap.ToDictionary(pair => pair.Value, pair => pair.Key);
			AttitudeSourceTypeMap = new Dictionary<int, Schema.InitialAttitudeSourceType> { { 0, Schema.InitialAttitudeSourceType.EML_STD }, { 1, Schema.InitialAttitudeSourceType.IN_PRIMARY }, { 2, Schema.InitialAttitudeSourceType.MON_STD }, { 3, Schema.InitialAttitudeSourceType.IN_STD } };
			AttitudeSourceTypeInverseMap = AttitudeSourceTypeMap.ToDictionary(pair => pair.Value, pair => pair.Key);
		}
	}
}
