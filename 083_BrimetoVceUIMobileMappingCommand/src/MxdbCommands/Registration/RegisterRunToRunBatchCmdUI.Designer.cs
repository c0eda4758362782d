using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    partial class RegisterRunToRunBatchCmdUI
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPageJobs;
        private TabPage tabPageSelectedJob;
        private GroupBox groupBoxStatistics;
        private GroupBox groupBoxBoresightAngles;
        private Chart chartStatistics;
        private ListView listViewBoresightValues;
        private ColumnHeader columnHeaderValueDescription;
        private ColumnHeader columnHeaderValueBefore;
        private ColumnHeader columnHeaderValueAfter;
        private ColumnHeader columnHeaderChange;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxScanUpdateOptions;
        private CheckBox checkBoxRemoveExistingScanUpdates;
        private CheckBox checkBoxUpdateScans;
        private GroupBox groupBoxJobName;
        private TextBox textBoxJobName;
        private GroupBox groupBoxReferenceRun;
        private ComboBox comboBoxReferenceRun;
        private GroupBox groupBoxAdjustedRun;
        private ComboBox comboBoxAdjustedRun;
        private Button buttonAdd;
        private DataGridView dataGridViewJobs;
        private TableLayoutPanel tableLayoutPanelJobDetailButtons;
        private Button buttonJobDownButton;
        private Button buttonJobUpButton;
        private BindingSource bindingSourceBatchEntries;
        private BindingSource bindingSourceRuns;
        private Button buttonRemoveJob;
        private Button buttonShowChart;
        private TableLayoutPanel tableLayoutPanelJobDetailsView;
        private GroupBox groupBoxJobStatus;
        private DataGridViewTextBoxColumn ColumnJobStatus;
        private DataGridViewTextBoxColumn ColumnReferenceRun;
        private DataGridViewTextBoxColumn ColumnAdjustedRun;
        private ComboBox comboBoxSelectedJob;
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterRunToRunBatchCmdUI));
            ChartArea chartArea1 = new ChartArea();
            Series series1 = new Series();
            this.tabControl = new TabControl();
            this.tabPageJobs = new TabPage();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.dataGridViewJobs = new DataGridView();
            this.bindingSourceBatchEntries = new BindingSource(this.components);
            this.groupBoxScanUpdateOptions = new GroupBox();
            this.checkBoxRemoveExistingScanUpdates = new CheckBox();
            this.checkBoxUpdateScans = new CheckBox();
            this.groupBoxJobName = new GroupBox();
            this.textBoxJobName = new TextBox();
            this.groupBoxReferenceRun = new GroupBox();
            this.comboBoxReferenceRun = new ComboBox();
            this.bindingSourceRuns = new BindingSource(this.components);
            this.groupBoxAdjustedRun = new GroupBox();
            this.comboBoxAdjustedRun = new ComboBox();
            this.buttonAdd = new Button();
            this.tableLayoutPanelJobDetailButtons = new TableLayoutPanel();
            this.buttonJobDownButton = new Button();
            this.buttonJobUpButton = new Button();
            this.buttonShowChart = new Button();
            this.buttonRemoveJob = new Button();
            this.tabPageSelectedJob = new TabPage();
            this.tableLayoutPanelJobDetailsView = new TableLayoutPanel();
            this.groupBoxStatistics = new GroupBox();
            this.chartStatistics = new Chart();
            this.groupBoxBoresightAngles = new GroupBox();
            this.listViewBoresightValues = new ListView();
            this.columnHeaderValueDescription = new ColumnHeader();
            this.columnHeaderValueBefore = new ColumnHeader();
            this.columnHeaderValueAfter = new ColumnHeader();
            this.columnHeaderChange = new ColumnHeader();
            this.ColumnJobStatus = new DataGridViewTextBoxColumn();
            this.groupBoxJobStatus = new GroupBox();
            this.comboBoxSelectedJob = new ComboBox();
            this.ColumnReferenceRun = new DataGridViewTextBoxColumn();
            this.ColumnAdjustedRun = new DataGridViewTextBoxColumn();
            this.ButtonPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageJobs.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewJobs)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceBatchEntries)).BeginInit();
            this.groupBoxScanUpdateOptions.SuspendLayout();
            this.groupBoxJobName.SuspendLayout();
            this.groupBoxReferenceRun.SuspendLayout();
            ((ISupportInitialize)(this.bindingSourceRuns)).BeginInit();
            this.groupBoxAdjustedRun.SuspendLayout();
            this.tableLayoutPanelJobDetailButtons.SuspendLayout();
            this.tabPageSelectedJob.SuspendLayout();
            this.tableLayoutPanelJobDetailsView.SuspendLayout();
            this.groupBoxStatistics.SuspendLayout();
            ((ISupportInitialize)(this.chartStatistics)).BeginInit();
            this.groupBoxBoresightAngles.SuspendLayout();
            this.groupBoxJobStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            this.Ok.Enabled = false;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageJobs);
            this.tabControl.Controls.Add(this.tabPageSelectedJob);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageJobs
            // 
            this.tabPageJobs.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPageJobs.Controls.Add(this.tableLayoutPanelMain);
            resources.ApplyResources(this.tabPageJobs, "tabPageJobs");
            this.tabPageJobs.Name = "tabPageJobs";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewJobs, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxScanUpdateOptions, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxJobName, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxReferenceRun, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxAdjustedRun, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonAdd, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelJobDetailButtons, 0, 3);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // dataGridViewJobs
            // 
            this.dataGridViewJobs.AllowUserToAddRows = false;
            this.dataGridViewJobs.AllowUserToDeleteRows = false;
            this.dataGridViewJobs.AutoGenerateColumns = false;
            this.dataGridViewJobs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewJobs.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnJobStatus,
            this.ColumnReferenceRun,
            this.ColumnAdjustedRun});
            this.tableLayoutPanelMain.SetColumnSpan(this.dataGridViewJobs, 2);
            this.dataGridViewJobs.DataSource = this.bindingSourceBatchEntries;
            resources.ApplyResources(this.dataGridViewJobs, "dataGridViewJobs");
            this.dataGridViewJobs.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewJobs.MultiSelect = false;
            this.dataGridViewJobs.Name = "dataGridViewJobs";
            this.dataGridViewJobs.ReadOnly = true;
            this.dataGridViewJobs.RowHeadersVisible = false;
            this.dataGridViewJobs.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridViewJobs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewJobs.ShowEditingIcon = false;
            // 
            // groupBoxScanUpdateOptions
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.groupBoxScanUpdateOptions, 2);
            this.groupBoxScanUpdateOptions.Controls.Add(this.checkBoxRemoveExistingScanUpdates);
            this.groupBoxScanUpdateOptions.Controls.Add(this.checkBoxUpdateScans);
            resources.ApplyResources(this.groupBoxScanUpdateOptions, "groupBoxScanUpdateOptions");
            this.groupBoxScanUpdateOptions.Name = "groupBoxScanUpdateOptions";
            this.groupBoxScanUpdateOptions.TabStop = false;
            // 
            // checkBoxRemoveExistingScanUpdates
            // 
            resources.ApplyResources(this.checkBoxRemoveExistingScanUpdates, "checkBoxRemoveExistingScanUpdates");
            this.checkBoxRemoveExistingScanUpdates.Name = "checkBoxRemoveExistingScanUpdates";
            this.checkBoxRemoveExistingScanUpdates.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpdateScans
            // 
            resources.ApplyResources(this.checkBoxUpdateScans, "checkBoxUpdateScans");
            this.checkBoxUpdateScans.Name = "checkBoxUpdateScans";
            this.checkBoxUpdateScans.UseVisualStyleBackColor = true;
            this.checkBoxUpdateScans.CheckedChanged += new System.EventHandler(this.checkBoxUpdateScans_CheckedChanged);
            // 
            // groupBoxJobName
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.groupBoxJobName, 2);
            this.groupBoxJobName.Controls.Add(this.textBoxJobName);
            resources.ApplyResources(this.groupBoxJobName, "groupBoxJobName");
            this.groupBoxJobName.Name = "groupBoxJobName";
            this.groupBoxJobName.TabStop = false;
            // 
            // textBoxJobName
            // 
            resources.ApplyResources(this.textBoxJobName, "textBoxJobName");
            this.textBoxJobName.Name = "textBoxJobName";
            // 
            // groupBoxReferenceRun
            // 
            this.groupBoxReferenceRun.Controls.Add(this.comboBoxReferenceRun);
            resources.ApplyResources(this.groupBoxReferenceRun, "groupBoxReferenceRun");
            this.groupBoxReferenceRun.Name = "groupBoxReferenceRun";
            this.groupBoxReferenceRun.TabStop = false;
            // 
            // comboBoxReferenceRun
            // 
            this.comboBoxReferenceRun.DisplayMember = "NameFromMission";
            resources.ApplyResources(this.comboBoxReferenceRun, "comboBoxReferenceRun");
            this.comboBoxReferenceRun.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxReferenceRun.FormattingEnabled = true;
            this.comboBoxReferenceRun.Name = "comboBoxReferenceRun";
            // 
            // groupBoxAdjustedRun
            // 
            this.groupBoxAdjustedRun.Controls.Add(this.comboBoxAdjustedRun);
            resources.ApplyResources(this.groupBoxAdjustedRun, "groupBoxAdjustedRun");
            this.groupBoxAdjustedRun.Name = "groupBoxAdjustedRun";
            this.groupBoxAdjustedRun.TabStop = false;
            // 
            // comboBoxAdjustedRun
            // 
            this.comboBoxAdjustedRun.DataSource = this.bindingSourceRuns;
            this.comboBoxAdjustedRun.DisplayMember = "NameFromMission";
            resources.ApplyResources(this.comboBoxAdjustedRun, "comboBoxAdjustedRun");
            this.comboBoxAdjustedRun.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAdjustedRun.FormattingEnabled = true;
            this.comboBoxAdjustedRun.Name = "comboBoxAdjustedRun";
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.tableLayoutPanelMain.SetRowSpan(this.buttonAdd, 2);
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // tableLayoutPanelJobDetailButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelJobDetailButtons, "tableLayoutPanelJobDetailButtons");
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelJobDetailButtons, 2);
            this.tableLayoutPanelJobDetailButtons.Controls.Add(this.buttonJobDownButton, 0, 0);
            this.tableLayoutPanelJobDetailButtons.Controls.Add(this.buttonJobUpButton, 1, 0);
            this.tableLayoutPanelJobDetailButtons.Controls.Add(this.buttonShowChart, 2, 0);
            this.tableLayoutPanelJobDetailButtons.Controls.Add(this.buttonRemoveJob, 3, 0);
            this.tableLayoutPanelJobDetailButtons.Name = "tableLayoutPanelJobDetailButtons";
            // 
            // buttonJobDownButton
            // 
            resources.ApplyResources(this.buttonJobDownButton, "buttonJobDownButton");
            this.buttonJobDownButton.Name = "buttonJobDownButton";
            this.buttonJobDownButton.UseVisualStyleBackColor = true;
            this.buttonJobDownButton.Click += new System.EventHandler(this.buttonJobDownButton_Click);
            // 
            // buttonJobUpButton
            // 
            resources.ApplyResources(this.buttonJobUpButton, "buttonJobUpButton");
            this.buttonJobUpButton.Name = "buttonJobUpButton";
            this.buttonJobUpButton.UseVisualStyleBackColor = true;
            this.buttonJobUpButton.Click += new System.EventHandler(this.buttonJobUpButton_Click);
            // 
            // buttonShowChart
            // 
            resources.ApplyResources(this.buttonShowChart, "buttonShowChart");
            this.buttonShowChart.Name = "buttonShowChart";
            this.buttonShowChart.UseVisualStyleBackColor = true;
            this.buttonShowChart.Click += new System.EventHandler(this.buttonShowChart_Click);
            // 
            // buttonRemoveJob
            // 
            resources.ApplyResources(this.buttonRemoveJob, "buttonRemoveJob");
            this.buttonRemoveJob.Name = "buttonRemoveJob";
            this.buttonRemoveJob.UseVisualStyleBackColor = true;
            this.buttonRemoveJob.Click += new System.EventHandler(this.buttonRemoveJob_Click);
            // 
            // tabPageSelectedJob
            // 
            this.tabPageSelectedJob.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPageSelectedJob.Controls.Add(this.tableLayoutPanelJobDetailsView);
            resources.ApplyResources(this.tabPageSelectedJob, "tabPageSelectedJob");
            this.tabPageSelectedJob.Name = "tabPageSelectedJob";
            // 
            // tableLayoutPanelJobDetailsView
            // 
            resources.ApplyResources(this.tableLayoutPanelJobDetailsView, "tableLayoutPanelJobDetailsView");
            this.tableLayoutPanelJobDetailsView.Controls.Add(this.groupBoxStatistics, 0, 2);
            this.tableLayoutPanelJobDetailsView.Controls.Add(this.groupBoxBoresightAngles, 0, 1);
            this.tableLayoutPanelJobDetailsView.Controls.Add(this.groupBoxJobStatus, 0, 0);
            this.tableLayoutPanelJobDetailsView.Name = "tableLayoutPanelJobDetailsView";
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Controls.Add(this.chartStatistics);
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // chartStatistics
            // 
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Title = "ChartArea1";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.Title = "Total residual";
            chartArea1.Name = "ChartArea1";
            this.chartStatistics.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chartStatistics, "chartStatistics");
            this.chartStatistics.Name = "chartStatistics";
            this.chartStatistics.Palette = ChartColorPalette.Light;
            series1.ChartArea = "ChartArea1";
            series1.Name = "Series1";
            series1.XValueType = ChartValueType.Int32;
            this.chartStatistics.Series.Add(series1);
            // 
            // groupBoxBoresightAngles
            // 
            this.groupBoxBoresightAngles.Controls.Add(this.listViewBoresightValues);
            resources.ApplyResources(this.groupBoxBoresightAngles, "groupBoxBoresightAngles");
            this.groupBoxBoresightAngles.Name = "groupBoxBoresightAngles";
            this.groupBoxBoresightAngles.TabStop = false;
            // 
            // listViewBoresightValues
            // 
            this.listViewBoresightValues.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderValueDescription,
            this.columnHeaderValueBefore,
            this.columnHeaderValueAfter,
            this.columnHeaderChange});
            resources.ApplyResources(this.listViewBoresightValues, "listViewBoresightValues");
            this.listViewBoresightValues.HideSelection = false;
            this.listViewBoresightValues.Name = "listViewBoresightValues";
            this.listViewBoresightValues.UseCompatibleStateImageBehavior = false;
            this.listViewBoresightValues.View = View.Details;
            this.listViewBoresightValues.SelectedIndexChanged += new System.EventHandler(this.listViewBoresightValues_SelectedIndexChanged);
            // 
            // columnHeaderValueDescription
            // 
            resources.ApplyResources(this.columnHeaderValueDescription, "columnHeaderValueDescription");
            // 
            // columnHeaderValueBefore
            // 
            resources.ApplyResources(this.columnHeaderValueBefore, "columnHeaderValueBefore");
            // 
            // columnHeaderValueAfter
            // 
            resources.ApplyResources(this.columnHeaderValueAfter, "columnHeaderValueAfter");
            // 
            // columnHeaderChange
            // 
            resources.ApplyResources(this.columnHeaderChange, "columnHeaderChange");
            // 
            // ColumnJobStatus
            // 
            this.ColumnJobStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnJobStatus.DataPropertyName = "StatusMessage";
            resources.ApplyResources(this.ColumnJobStatus, "ColumnJobStatus");
            this.ColumnJobStatus.Name = "ColumnJobStatus";
            this.ColumnJobStatus.ReadOnly = true;
            this.ColumnJobStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBoxJobStatus
            // 
            this.groupBoxJobStatus.Controls.Add(this.comboBoxSelectedJob);
            resources.ApplyResources(this.groupBoxJobStatus, "groupBoxJobStatus");
            this.groupBoxJobStatus.Name = "groupBoxJobStatus";
            this.groupBoxJobStatus.TabStop = false;
            // 
            // comboBoxSelectedJob
            // 
            resources.ApplyResources(this.comboBoxSelectedJob, "comboBoxSelectedJob");
            this.comboBoxSelectedJob.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSelectedJob.FormattingEnabled = true;
            this.comboBoxSelectedJob.Name = "comboBoxSelectedJob";
            this.comboBoxSelectedJob.SelectedValueChanged += new System.EventHandler(this.comboBoxSelectedJob_SelectedValueChanged);
            // 
            // ColumnReferenceRun
            // 
            this.ColumnReferenceRun.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnReferenceRun.DataPropertyName = "ReferenceRun";
            resources.ApplyResources(this.ColumnReferenceRun, "ColumnReferenceRun");
            this.ColumnReferenceRun.Name = "ColumnReferenceRun";
            this.ColumnReferenceRun.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnReferenceRun.ReadOnly = true;
            // 
            // ColumnAdjustedRun
            // 
            this.ColumnAdjustedRun.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnAdjustedRun.DataPropertyName = "AdjustedRun";
            resources.ApplyResources(this.ColumnAdjustedRun, "ColumnAdjustedRun");
            this.ColumnAdjustedRun.Name = "ColumnAdjustedRun";
            this.ColumnAdjustedRun.ReadOnly = true;
            this.ColumnAdjustedRun.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // RegisterRunToRunBatchCmdUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl);
            this.Name = "RegisterRunToRunBatchCmdUI";
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageJobs.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewJobs)).EndInit();
            ((ISupportInitialize)(this.bindingSourceBatchEntries)).EndInit();
            this.groupBoxScanUpdateOptions.ResumeLayout(false);
            this.groupBoxScanUpdateOptions.PerformLayout();
            this.groupBoxJobName.ResumeLayout(false);
            this.groupBoxJobName.PerformLayout();
            this.groupBoxReferenceRun.ResumeLayout(false);
            ((ISupportInitialize)(this.bindingSourceRuns)).EndInit();
            this.groupBoxAdjustedRun.ResumeLayout(false);
            this.tableLayoutPanelJobDetailButtons.ResumeLayout(false);
            this.tabPageSelectedJob.ResumeLayout(false);
            this.tabPageSelectedJob.PerformLayout();
            this.tableLayoutPanelJobDetailsView.ResumeLayout(false);
            this.groupBoxStatistics.ResumeLayout(false);
            ((ISupportInitialize)(this.chartStatistics)).EndInit();
            this.groupBoxBoresightAngles.ResumeLayout(false);
            this.groupBoxJobStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
