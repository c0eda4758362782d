using System.Windows.Forms.DataVisualization.Charting;

namespace Brimeto.Vce.UI.MobileMappingCommands.UserControls
{
	partial class RmsStatisticsControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			var chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxRmsGraph = new System.Windows.Forms.GroupBox();
			this.chartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.groupBoxRmsTable = new System.Windows.Forms.GroupBox();
			this.lsChunks = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.colMin = new System.Windows.Forms.ColumnHeader();
			this.colMax = new System.Windows.Forms.ColumnHeader();
			this.groupBoxRelated = new System.Windows.Forms.GroupBox();
			this.comboBoxRms = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanelMain.SuspendLayout();
			this.groupBoxRmsGraph.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartMain)).BeginInit();
			this.groupBoxRmsTable.SuspendLayout();
			this.groupBoxRelated.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelMain.Controls.Add(this.groupBoxRmsGraph, 0, 2);
			this.tableLayoutPanelMain.Controls.Add(this.groupBoxRmsTable, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.groupBoxRelated, 0, 0);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 3;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 271F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(384, 638);
			this.tableLayoutPanelMain.TabIndex = 24;
			// 
			// groupBoxRmsGraph
			// 
			this.groupBoxRmsGraph.Controls.Add(this.chartMain);
			this.groupBoxRmsGraph.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBoxRmsGraph.Location = new System.Drawing.Point(5, 53);
			this.groupBoxRmsGraph.Name = "groupBoxRmsGraph";
			this.groupBoxRmsGraph.Size = new System.Drawing.Size(372, 1);
			this.groupBoxRmsGraph.TabIndex = 1;
			this.groupBoxRmsGraph.TabStop = false;
			this.groupBoxRmsGraph.Text = "Dynamic RMS";
			this.groupBoxRmsGraph.Visible = false;
			// 
			// chartMain
			// 
			this.chartMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartMain.Location = new System.Drawing.Point(3, 16);
			this.chartMain.Name = "chartMain";
			this.chartMain.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Light;
			series1.ChartArea = "mainChartArea";
			series1.Name = "series1";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			this.chartMain.Series.Add(series1);
			this.chartMain.Size = new System.Drawing.Size(366, 0);
			this.chartMain.TabIndex = 0;
			chartArea1.AxisX.MajorGrid.Enabled = false;
			chartArea1.AxisX.Title = "mainChartArea";
			chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisY.Title = "series1";
			chartArea1.Name = "mainChartArea";
			this.chartMain.ChartAreas.Add(chartArea1);
			this.chartMain.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// groupBoxRmsTable
			// 
			this.groupBoxRmsTable.Controls.Add(this.lsChunks);
			this.groupBoxRmsTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxRmsTable.Location = new System.Drawing.Point(5, 327);
			this.groupBoxRmsTable.Name = "groupBoxRmsTable";
			this.groupBoxRmsTable.Size = new System.Drawing.Size(372, 304);
			this.groupBoxRmsTable.TabIndex = 0;
			this.groupBoxRmsTable.TabStop = false;
			this.groupBoxRmsTable.Text = "Table";
			// 
			// lsChunks
			// 
			this.lsChunks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.colName,
				this.colValue,
				this.colMin,
				this.colMax
			});
			this.lsChunks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsChunks.HideSelection = false;
			this.lsChunks.Location = new System.Drawing.Point(3, 16);
			this.lsChunks.Name = "lsChunks";
			this.lsChunks.Size = new System.Drawing.Size(366, 285);
			this.lsChunks.TabIndex = 0;
			this.lsChunks.UseCompatibleStateImageBehavior = false;
			this.lsChunks.View = System.Windows.Forms.View.Details;
			this.lsChunks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsChunks_ColumnClick);
			this.lsChunks.SelectedIndexChanged += new System.EventHandler(lsChunks_SelectedIndexChanged);
			// 
			// colName
			// 
			this.colName.Text = "Name";
			// 
			// colValue
			// 
			this.colValue.Text = "Value [m]";
			// 
			// colMin
			// 
			this.colMin.Text = "Min.[m]";
			// 
			// colMax
			// 
			this.colMax.Text = "Max.[m]";
			// 
			// groupBoxRelated
			// 
			this.groupBoxRelated.Controls.Add(this.comboBoxRms);
			this.groupBoxRelated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxRelated.Location = new System.Drawing.Point(5, 5);
			this.groupBoxRelated.Name = "groupBoxRelated";
			this.groupBoxRelated.Size = new System.Drawing.Size(372, 40);
			this.groupBoxRelated.TabIndex = 2;
			this.groupBoxRelated.TabStop = false;
			this.groupBoxRelated.Text = "Related";
			// 
			// comboBoxRms
			// 
			this.comboBoxRms.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBoxRms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRms.FormattingEnabled = true;
			this.comboBoxRms.Location = new System.Drawing.Point(3, 16);
			this.comboBoxRms.Name = "comboBoxRms";
			this.comboBoxRms.Size = new System.Drawing.Size(366, 21);
			this.comboBoxRms.TabIndex = 0;
			// 
			// RmsStatisticsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Name = "RmsStatisticsControl";
			this.Size = new System.Drawing.Size(384, 638);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.groupBoxRmsGraph.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chartMain)).EndInit();
			this.groupBoxRmsTable.ResumeLayout(false);
			this.groupBoxRelated.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.GroupBox groupBoxRmsGraph;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartMain;
		private System.Windows.Forms.GroupBox groupBoxRmsTable;
		private System.Windows.Forms.ListView lsChunks;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.ColumnHeader colMin;
		private System.Windows.Forms.ColumnHeader colMax;
		private System.Windows.Forms.GroupBox groupBoxRelated;
		private System.Windows.Forms.ComboBox comboBoxRms;
	}
}
