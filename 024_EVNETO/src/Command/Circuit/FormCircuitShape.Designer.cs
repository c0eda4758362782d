using EVNETO.GUI;
using System.Drawing;
using System.Windows.Forms;
using static EVNETO.Command.Circuit.FormCircuitShape;

namespace EVNETO.Command.Circuit
{
	partial class FormCircuitShape
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer? components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			btnOK = new Button();
			btnCancel = new Button();
			dgvCircuitShapes = new DataGridView();
			ClmAddress = new DataGridViewTextBoxColumn();
			ClmPrimary = new DataGridViewTextBoxColumn();
			ClmCategory = new DataGridViewTextBoxColumn();
			Clm = new DataGridViewTextBoxColumn();
			ClmCabinetName = new DataGridViewTextBoxColumn();
			ClmInnerBoardName = new DataGridViewTextBoxColumn();
			ClmFaceName = new DataGridViewTextBoxColumn();
			ClmTag = new DataGridViewTextBoxColumn();
			ClmMaker = new DataGridViewTextBoxColumn();
			ClmCatalog = new DataGridViewTextBoxColumn();
			ClmCircuitPath = new DataGridViewTextBoxColumn();
			ClmHandle = new DataGridViewTextBoxColumn();
			ClmPageNodeId = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)dgvCircuitShapes).BeginInit();
			SuspendLayout();
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(806, 426);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 2;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += btnOK_Click;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(887, 426);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;
			// 
			// dgvCircuitShapes
			// 
			dgvCircuitShapes.AllowUserToAddRows = false;
			dgvCircuitShapes.AllowUserToDeleteRows = false;
			dgvCircuitShapes.AllowUserToOrderColumns = true;
			dgvCircuitShapes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvCircuitShapes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvCircuitShapes.Columns.AddRange(new DataGridViewColumn[] { ClmAddress, ClmPrimary, ClmCategory, Clm, ClmCabinetName, ClmInnerBoardName, ClmFaceName, ClmTag, ClmMaker, ClmCatalog, ClmCircuitPath, ClmHandle, ClmPageNodeId });
			dgvCircuitShapes.Location = new Point(12, 12);
			dgvCircuitShapes.MultiSelect = false;
			dgvCircuitShapes.Name = "dgvCircuitShapes";
			dgvCircuitShapes.ReadOnly = true;
			dgvCircuitShapes.RowHeadersWidth = 10;
			dgvCircuitShapes.RowTemplate.Height = 21;
			dgvCircuitShapes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvCircuitShapes.Size = new Size(950, 397);
			dgvCircuitShapes.TabIndex = 5;
			dgvCircuitShapes.CellDoubleClick += dgvCircuitShapes_CellDoubleClick;
			// 
			// ClmAddress
			// 
			ClmAddress.DataPropertyName = "ADDRESS";
			dataGridViewCellStyle1.BackColor = Color.White;
			ClmAddress.DefaultCellStyle = dataGridViewCellStyle1;
			ClmAddress.Frozen = true;
			ClmAddress.HeaderText = "@Address";
			ClmAddress.Name = "ClmAddress";
			ClmAddress.ReadOnly = true;
			ClmAddress.ToolTipText = "アドレス";
			ClmAddress.Visible = false;
			ClmAddress.Width = 50;
			// 
			// ClmPrimary
			// 
			ClmPrimary.DataPropertyName = "PRIMARY";
			dataGridViewCellStyle2.BackColor = Color.Silver;
			ClmPrimary.DefaultCellStyle = dataGridViewCellStyle2;
			ClmPrimary.Frozen = true;
			ClmPrimary.HeaderText = "@Primary";
			ClmPrimary.Name = "ClmPrimary";
			ClmPrimary.ReadOnly = true;
			ClmPrimary.Resizable = DataGridViewTriState.True;
			ClmPrimary.SortMode = DataGridViewColumnSortMode.NotSortable;
			ClmPrimary.ToolTipText = "プライマリー/親";
			ClmPrimary.Visible = false;
			ClmPrimary.Width = 50;
			// 
			// ClmCategory
			// 
			ClmCategory.DataPropertyName = "CATEGORY";
			dataGridViewCellStyle3.BackColor = Color.Silver;
			ClmCategory.DefaultCellStyle = dataGridViewCellStyle3;
			ClmCategory.Frozen = true;
			ClmCategory.HeaderText = "@Category";
			ClmCategory.Name = "ClmCategory";
			ClmCategory.ReadOnly = true;
			ClmCategory.ToolTipText = "種別";
			ClmCategory.Visible = false;
			ClmCategory.Width = 70;
			// 
			// Clm
			// 
			Clm.DataPropertyName = "LOCATION";
			Clm.Frozen = true;
			Clm.HeaderText = "@Location";
			Clm.Name = "Clm";
			Clm.ReadOnly = true;
			Clm.ToolTipText = "ロケーション";
			Clm.Visible = false;
			Clm.Width = 80;
			// 
			// ClmCabinetName
			// 
			ClmCabinetName.DataPropertyName = "CABINETNAME";
			ClmCabinetName.Frozen = true;
			ClmCabinetName.HeaderText = "筐体";
			ClmCabinetName.Name = "ClmCabinetName";
			ClmCabinetName.ReadOnly = true;
			// 
			// ClmInnerBoardName
			// 
			ClmInnerBoardName.DataPropertyName = "INNERBOARDNAME";
			ClmInnerBoardName.Frozen = true;
			ClmInnerBoardName.HeaderText = "中板";
			ClmInnerBoardName.Name = "ClmInnerBoardName";
			ClmInnerBoardName.ReadOnly = true;
			// 
			// ClmFaceName
			// 
			ClmFaceName.DataPropertyName = "FACENAME";
			ClmFaceName.Frozen = true;
			ClmFaceName.HeaderText = "接地面";
			ClmFaceName.Name = "ClmFaceName";
			ClmFaceName.ReadOnly = true;
			// 
			// ClmTag
			// 
			ClmTag.DataPropertyName = "TAG";
			ClmTag.Frozen = true;
			ClmTag.HeaderText = "器具番号";
			ClmTag.Name = "ClmTag";
			ClmTag.ReadOnly = true;
			// 
			// ClmMaker
			// 
			ClmMaker.DataPropertyName = "MAKER";
			ClmMaker.Frozen = true;
			ClmMaker.HeaderText = "メーカー";
			ClmMaker.Name = "ClmMaker";
			ClmMaker.ReadOnly = true;
			// 
			// ClmCatalog
			// 
			ClmCatalog.DataPropertyName = "CATALOGNO";
			ClmCatalog.Frozen = true;
			ClmCatalog.HeaderText = "型番";
			ClmCatalog.Name = "ClmCatalog";
			ClmCatalog.ReadOnly = true;
			// 
			// ClmCircuitPath
			// 
			ClmCircuitPath.DataPropertyName = "CIRCUITPATH";
			ClmCircuitPath.HeaderText = "回路図パス";
			ClmCircuitPath.Name = "ClmCircuitPath";
			ClmCircuitPath.ReadOnly = true;
			ClmCircuitPath.Width = 150;
			// 
			// ClmHandle
			// 
			ClmHandle.DataPropertyName = "HANDLE";
			dataGridViewCellStyle4.ForeColor = Color.Silver;
			ClmHandle.DefaultCellStyle = dataGridViewCellStyle4;
			ClmHandle.HeaderText = "@Handle";
			ClmHandle.Name = "ClmHandle";
			ClmHandle.ReadOnly = true;
			ClmHandle.Visible = false;
			ClmHandle.Width = 50;
			// 
			// ClmPageNodeId
			// 
			ClmPageNodeId.DataPropertyName = "PAGENODEID";
			dataGridViewCellStyle5.ForeColor = Color.Silver;
			ClmPageNodeId.DefaultCellStyle = dataGridViewCellStyle5;
			ClmPageNodeId.HeaderText = "@PageNodeId";
			ClmPageNodeId.Name = "ClmPageNodeId";
			ClmPageNodeId.ReadOnly = true;
			ClmPageNodeId.Visible = false;
			ClmPageNodeId.Width = 50;
			// 
			// FormCircuitShape
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(974, 461);
			Controls.Add(dgvCircuitShapes);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Name = "FormCircuitShape";
			Text = "回路図シンボル配置";
			Load += OnLoad;
			((System.ComponentModel.ISupportInitialize)dgvCircuitShapes).EndInit();
			ResumeLayout(false);
		}
		#endregion
		private Button btnOK;
		private Button btnCancel;
		private DataGridView dgvCircuitShapes;
		private DataGridViewTextBoxColumn ClmAddress;
		private DataGridViewTextBoxColumn ClmPrimary;
		private DataGridViewTextBoxColumn ClmCategory;
		private DataGridViewTextBoxColumn Clm;
		private DataGridViewTextBoxColumn ClmCabinetName;
		private DataGridViewTextBoxColumn ClmInnerBoardName;
		private DataGridViewTextBoxColumn ClmFaceName;
		private DataGridViewTextBoxColumn ClmTag;
		private DataGridViewTextBoxColumn ClmMaker;
		private DataGridViewTextBoxColumn ClmCatalog;
		private DataGridViewTextBoxColumn ClmCircuitPath;
		private DataGridViewTextBoxColumn ClmHandle;
		private DataGridViewTextBoxColumn ClmPageNodeId;
	}
}
