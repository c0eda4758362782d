/*
 * Builds the dialog's controls: a read-only, non-sortable five-column grid holding limit,
 * separator, percent range, color swatch and edit button cells, plus OK, Cancel and two
 * color-reset buttons, each wired to handlers in the partial class, with texts and positions from
 * resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GARTEBEX.UI.Commands.SubDialogs
{
    public partial class EditFinishedReportColors : Form
    {
        private IContainer m_icon;
        private Button BtnConfirmDefaultColors;
        private Button BtnCancel;
        private Button BtnOk;
        private DataGridView dataGridViewLimits;
        private Button buttonSetPreviousColors;
        private DataGridViewTextBoxColumn ColLimitColumn;
        private DataGridViewTextBoxColumn ColPercentColumn;
        private DataGridViewTextBoxColumn ColColorValueColumn;
        private DataGridViewTextBoxColumn ColSeparatorColumn;
        private DataGridViewButtonColumn ColEditColorColumn;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditFinishedReportColors));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.BtnConfirmDefaultColors = new Button();
            this.BtnOk = new Button();
            this.BtnCancel = new Button();
            this.dataGridViewLimits = new DataGridView();
            this.ColLimitColumn = new DataGridViewTextBoxColumn();
            this.ColSeparatorColumn = new DataGridViewTextBoxColumn();
            this.ColPercentColumn = new DataGridViewTextBoxColumn();
            this.ColColorValueColumn = new DataGridViewTextBoxColumn();
            this.ColEditColorColumn = new DataGridViewButtonColumn();
            this.buttonSetPreviousColors = new Button();
            ((ISupportInitialize)(this.dataGridViewLimits)).BeginInit();
            SuspendLayout();
            // 
            // BtnConfirmDefaultColors
            // 
            resources.ApplyResources(this.BtnConfirmDefaultColors, "BtnConfirmDefaultColors");
            this.BtnConfirmDefaultColors.Name = "BtnConfirmDefaultColors";
            this.BtnConfirmDefaultColors.UseVisualStyleBackColor = true;
            this.BtnConfirmDefaultColors.Click += new EventHandler(this.BtnConfirmDefaultColors_Click);
            // 
            // BtnOk
            // 
            resources.ApplyResources(this.BtnOk, "btnOkEditColors");
            this.BtnOk.Name = "btnOkEditColors";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "btnCancelEditColors");
            this.BtnCancel.Name = "btnCancelEditColors";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // dataGridViewLimits
            // 
            this.dataGridViewLimits.AllowUserToAddRows = false;
            this.dataGridViewLimits.AllowUserToDeleteRows = false;
            this.dataGridViewLimits.AllowUserToResizeColumns = false;
            this.dataGridViewLimits.AllowUserToResizeRows = false;
            this.dataGridViewLimits.BackgroundColor = SystemColors.Window;
            this.dataGridViewLimits.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewLimits.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewLimits.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLimits.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewLimits.Columns.AddRange(new DataGridViewColumn[] {
            this.ColLimitColumn,
            this.ColSeparatorColumn,
            this.ColPercentColumn,
            this.ColColorValueColumn,
            this.ColEditColorColumn});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewLimits.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewLimits, "dataGridViewLimits");
            this.dataGridViewLimits.MultiSelect = false;
            this.dataGridViewLimits.Name = "dataGridViewLimits";
            this.dataGridViewLimits.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle3.SelectionForeColor = Color.Transparent;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewLimits.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLimits.RowHeadersVisible = false;
            this.dataGridViewLimits.RowTemplate.Height = 20;
            this.dataGridViewLimits.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLimits.TabStop = false;
            this.dataGridViewLimits.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewLimits_CellContentClick);
            this.dataGridViewLimits.Paint += new PaintEventHandler(this.dataGridViewLimits_Paint);
            // 
            // ColLimitColumn
            // 
            this.ColLimitColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColLimitColumn.FillWeight = 60F;
            resources.ApplyResources(this.ColLimitColumn, "ColLimitColumn");
            this.ColLimitColumn.Name = "ColLimitColumn";
            this.ColLimitColumn.ReadOnly = true;
            this.ColLimitColumn.Resizable = DataGridViewTriState.False;
            this.ColLimitColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColSeparatorColumn
            // 
            this.ColSeparatorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColSeparatorColumn.FillWeight = 65F;
            resources.ApplyResources(this.ColSeparatorColumn, "ColSeparatorColumn");
            this.ColSeparatorColumn.Name = "ColSeparatorColumn";
            this.ColSeparatorColumn.ReadOnly = true;
            this.ColSeparatorColumn.Resizable = DataGridViewTriState.False;
            this.ColSeparatorColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColPercentColumn
            // 
            this.ColPercentColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColPercentColumn.FillWeight = 60F;
            resources.ApplyResources(this.ColPercentColumn, "ColPercentColumn");
            this.ColPercentColumn.Name = "ColPercentColumn";
            this.ColPercentColumn.ReadOnly = true;
            this.ColPercentColumn.Resizable = DataGridViewTriState.False;
            this.ColPercentColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColColorValueColumn
            // 
            this.ColColorValueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColColorValueColumn.FillWeight = 75F;
            resources.ApplyResources(this.ColColorValueColumn, "ColColorValueColumn");
            this.ColColorValueColumn.Name = "ColColorValueColumn";
            this.ColColorValueColumn.ReadOnly = true;
            this.ColColorValueColumn.Resizable = DataGridViewTriState.True;
            this.ColColorValueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColEditColorColumn
            // 
            this.ColEditColorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColEditColorColumn.FillWeight = 65F;
            resources.ApplyResources(this.ColEditColorColumn, "ColEditColorColumn");
            this.ColEditColorColumn.Name = "ColEditColorColumn";
            this.ColEditColorColumn.ReadOnly = true;
            // 
            // buttonSetPreviousColors
            // 
            resources.ApplyResources(this.buttonSetPreviousColors, "BtnSetDefaultColors");
            this.buttonSetPreviousColors.Name = "BtnSetDefaultColors";
            this.buttonSetPreviousColors.UseVisualStyleBackColor = true;
            this.buttonSetPreviousColors.Click += new EventHandler(this.buttonSetPreviousColors_Click);
            // 
            // SubDialogTLSFinishedReportColors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.buttonSetPreviousColors);
            this.Controls.Add(this.dataGridViewLimits);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnConfirmDefaultColors);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SubDialogTLSFinishedReportColors";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Load += new EventHandler(this.SubDialogTLSFinishedReportColors_Load);
            ((ISupportInitialize)(this.dataGridViewLimits)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
