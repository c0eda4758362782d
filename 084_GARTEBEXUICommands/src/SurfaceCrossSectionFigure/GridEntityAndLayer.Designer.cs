using System;

#nullable disable

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure;

partial class GridEntityAndLayer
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
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(GridEntityAndLayer));
        this.dgvEntityAndLayer = new System.Windows.Forms.DataGridView();
        this.dataGridViewCheckBoxColumn_Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.dataGridViewTextBoxColumn_EntityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.comboBoxColumn_Layer = new System.Windows.Forms.DataGridViewComboBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dgvEntityAndLayer)).BeginInit();
        this.SuspendLayout();
        // 
        // dgvEntityAndLayer
        // 
        this.dgvEntityAndLayer.AllowUserToAddRows = false;
        this.dgvEntityAndLayer.AllowUserToDeleteRows = false;
        this.dgvEntityAndLayer.AllowUserToResizeColumns = false;
        this.dgvEntityAndLayer.AllowUserToResizeRows = false;
        this.dgvEntityAndLayer.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dgvEntityAndLayer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvEntityAndLayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn_Checked,
            this.dataGridViewTextBoxColumn_EntityName,
            this.comboBoxColumn_Layer});
        resources.ApplyResources(this.dgvEntityAndLayer, "dgvEntityAndLayer");
        this.dgvEntityAndLayer.MultiSelect = false;
        this.dgvEntityAndLayer.Name = "dgvEntityAndLayer";
        this.dgvEntityAndLayer.RowHeadersVisible = false;
        this.dgvEntityAndLayer.RowTemplate.Height = 20;
        this.dgvEntityAndLayer.ColumnHeadersVisible = false;
        this.dgvEntityAndLayer.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEntityAndLayer_CellChilcked);
        this.dgvEntityAndLayer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEntityAndLayer_CellChilcked);

        // 
        // dataGridViewCheckBoxColumn_Checked
        // 
        this.dataGridViewCheckBoxColumn_Checked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.dataGridViewCheckBoxColumn_Checked.DataPropertyName = "Checked";
        resources.ApplyResources(this.dataGridViewCheckBoxColumn_Checked, "Checked");
        this.dataGridViewCheckBoxColumn_Checked.FalseValue = false;
        this.dataGridViewCheckBoxColumn_Checked.Name = "Checked";
        this.dataGridViewCheckBoxColumn_Checked.TrueValue = true;
        // 
        // dataGridViewTextBoxColumn_EntityName
        // 
        this.dataGridViewTextBoxColumn_EntityName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.dataGridViewTextBoxColumn_EntityName.DataPropertyName = "EntityName";
        this.dataGridViewTextBoxColumn_EntityName.FillWeight = 90F;
        resources.ApplyResources(this.dataGridViewTextBoxColumn_EntityName, "EntityName");
        this.dataGridViewTextBoxColumn_EntityName.Name = "EntityName";
        this.dataGridViewTextBoxColumn_EntityName.ReadOnly = true;
        // 
        // comboBoxColumn_Layer
        // 
        this.comboBoxColumn_Layer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.comboBoxColumn_Layer.DataPropertyName = "LayerName";
        this.comboBoxColumn_Layer.FillWeight = 90F;
        resources.ApplyResources(this.comboBoxColumn_Layer, "comboBoxColumn_Layer");
        this.comboBoxColumn_Layer.Name = "comboBoxColumn_Layer";
        // 
        // GridEntityAndLayer
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.dgvEntityAndLayer);
        this.Name = "GridEntityAndLayer";
        this.SizeChanged += new System.EventHandler(this.OnResize);
        ((System.ComponentModel.ISupportInitialize)(this.dgvEntityAndLayer)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// 要素情報のリスト
    /// </summary>
    private System.Windows.Forms.DataGridView dgvEntityAndLayer;

    /// <summary>
    /// 取り込むかのチェックボックスの列
    /// </summary>
    private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn_Checked;

    /// <summary>
    /// 要素名の記入列
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn_EntityName;

    /// <summary>
    /// 格納レイヤコンボボックスの列
    /// </summary>
    private System.Windows.Forms.DataGridViewComboBoxColumn comboBoxColumn_Layer;
}
