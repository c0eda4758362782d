/*
 * Lets the user review, add, rename and delete earthwork items shown in a grid, then close with OK
 * or Cancel. The caller's list is wrapped in a BindingList that becomes the grid's data source on
 * load, so adds and row removals go through that one list, which the caller reads back through
 * EarthworkItem. A new name typed in the text box, or a name edited in the grid's Name column,
 * must be non-empty, free of characters invalid in file names, and not already used. Protected
 * rows cannot be edited, and a row cannot be deleted while any standard setting refers to its
 * name.
 */
using GARTEBEX.UI.Commands.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;

using System.Windows.Forms;
using GARTEBEX.ViewModel.Helpers;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SubDialogs
{
	public class ManageWorkTypeDialog : Form
	{
		/// <summary>
		/// Set while the code itself changes bound data or text boxes, so the TextChanged,
		/// CellBeginEdit and CellValidating handlers skip their work during those changes.
		/// </summary>
		private bool Initialized;
		private IReadOnlyList<StandardSetting> setting;
		private BindingList<EarthworkItem> earthwork;
		#region Variable
		private IContainer components = null;

		private Label lblName;

		private TextBox tbxName;

		private Label lblListEarthworkName;

		private DataGridView dgListEarthworkTypes;

		private Button btnAdd;

		private Button btnCancel;

		private Button btnOk;

		private DataGridViewTextBoxColumn Name;

		private DataGridViewTextBoxColumn DataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn DataGridViewTextBoxColumn2;

		private DataGridViewImageColumn DataGridViewImageColumn1;

		private TextBox tbxWorkType;

		private Label lblWorkType;

		private TextBox tbxType;

		private Label lblType;

		private StatusProvider statusProvider1;
		#endregion

		public ManageWorkTypeDialog()
		{
			InitializeComponent();
		}

		public ManageWorkTypeDialog(IReadOnlyList<StandardSetting> settings, List<EarthworkItem> earthworks)
		{
			InitializeComponent();
			// Turned off so only the designer columns appear, each bound by DataPropertyName to
			// Name, Type and WorkType.
			dgListEarthworkTypes.AutoGenerateColumns = false;
			EarthworkItem = new BindingList<EarthworkItem>(earthworks);
			setting = settings;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The designer can run OnLoad, so binding is skipped there.
			if (DesignMode)
				return;

			Initialized = true;
			dgListEarthworkTypes.DataSource = EarthworkItem;
			Initialized = false;
		}

		/// <summary>
		/// Get EarthworkItems
		/// </summary>
		public BindingList<EarthworkItem> EarthworkItem
		{
			get => earthwork;
			set => earthwork = value;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void bthCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			var name = tbxName.Text;
			// Checks run in order and stop at the first failure, showing its message on the name
			// box: empty, then any character invalid in a file name (for example "Cut/Fill"), then
			// an exact, case-sensitive match with an existing item's Name.
			if (string.IsNullOrEmpty(name))
			{
				statusProvider1.SetError(tbxName, StrongTypedStringTable.ManageWorkTypeDialog_NameIsEmpty);
				return;
			}
			else if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				statusProvider1.SetError(tbxName, StrongTypedStringTable.ManageWorkTypeDialog_NameUsingInvalidChara);
				return;
			}
			else if (EarthworkItem.Any(a => string.Equals(a.Name, name)))
			{
				statusProvider1.SetError(tbxName, StrongTypedStringTable.ManageWorkTypeDialog_NameDuplicate);

				return;
			}

			// Keeps the TextChanged handler quiet while the boxes are cleared below.
			Initialized = true;
			var nEW = new EarthworkItem
			{
				Name = name,
				Worktype = tbxWorkType.Text,
				Type = tbxType.Text,
				Protected = false
			};

			// User-added items are not protected, so they stay editable in the grid.
			nEW.Protected = false;
			EarthworkItem.Add(nEW);
			this.tbxName.Text = "";
			this.tbxWorkType.Text = "";
			this.tbxType.Text = "";
			Initialized = false;
		}

		private void tbxName_TextChanged(object sender, EventArgs e)
		{
			// A user edit clears any earlier error on the name box.
			if (Initialized)
				return;
			statusProvider1.SetError(tbxName, "");
		}

		#region Validating and Check str range
		private void dgListEarthworkTypes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (Initialized)
				return;
			// A negative row index is the header row.
			if (e.RowIndex < 0)
				return;

			// Cancelling here keeps protected items read-only in every column.
			if (EarthworkItem[e.RowIndex].Protected)
				e.Cancel = true;
		}

		private void dgListEarthworkTypes_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only clicks in the delete image column remove a row; header clicks (row -1) and
			// out-of-range rows are ignored.
			if (e.ColumnIndex != DataGridViewImageColumn1.DisplayIndex)
				return;
			if (e.RowIndex < 0 || e.RowIndex >= EarthworkItem.Count)
				return;

			var clickedItem = EarthworkItem[e.RowIndex];
			// Deletion is refused, with an error on the grid, when any standard setting's
			// earthwork item has the same name; otherwise the item is removed from the bound list
			// and the grid drops its row.
			if (setting.Any(a => a.EarthworkItem.Name.Equals(clickedItem.Name)))
			{
				statusProvider1.SetError(dgListEarthworkTypes, StrongTypedStringTable.ManageWorkTypeDialog_EarthworkTypeUsed);
			}
			else
			{
				EarthworkItem.RemoveAt(e.RowIndex);
			}
		}

		private void dgListEarthworkTypes_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only a changed cell in the Name column of a real row is checked, with the same three
			// rules as the Add button; setting e.Cancel keeps the user in the cell until the value
			// passes.
			if (!Initialized && dgListEarthworkTypes.IsCurrentCellDirty && e.RowIndex >= 0 && e.RowIndex < EarthworkItem.Count &&
				(e.ColumnIndex == Name.DisplayIndex))
			{
				var newName = e.FormattedValue.ToString();
				if (string.IsNullOrEmpty(newName))
				{
					statusProvider1.SetError(dgListEarthworkTypes, StrongTypedStringTable.ManageWorkTypeDialog_NameIsEmpty);
					e.Cancel = true;
				}
				else if (newName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				{
					statusProvider1.SetError(dgListEarthworkTypes, StrongTypedStringTable.ManageWorkTypeDialog_NameUsingInvalidChara);
					e.Cancel = true;
				}
				else if (EarthworkItem.Any(a => string.Equals(a.Name, newName)))
				{
					statusProvider1.SetError(dgListEarthworkTypes, StrongTypedStringTable.ManageWorkTypeDialog_NameDuplicate);
					e.Cancel = true;
				}
			}
		}

		private void dgListEarthworkTypes_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// Clears the row's error text once a cell passes validation.
			dgListEarthworkTypes.Rows[e.RowIndex].ErrorText = "";
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageWorkTypeDialog));
			lblName = new System.Windows.Forms.Label();
			tbxName = new System.Windows.Forms.TextBox();
			lblListEarthworkName = new System.Windows.Forms.Label();
			btnAdd = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			btnOk = new System.Windows.Forms.Button();
			tbxWorkType = new System.Windows.Forms.TextBox();
			lblWorkType = new System.Windows.Forms.Label();
			tbxType = new System.Windows.Forms.TextBox();
			lblType = new System.Windows.Forms.Label();
			dgListEarthworkTypes = new System.Windows.Forms.DataGridView();
			Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			DataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			statusProvider1 = new StatusProvider(components);
			((System.ComponentModel.ISupportInitialize)dgListEarthworkTypes).BeginInit();
			SuspendLayout();
			// 
			// lblName
			// 
			resources.ApplyResources(lblName, "lblName");
			lblName.Name = "lblName";
			// 
			// tbxName
			// 
			resources.ApplyResources(tbxName, "tbxName");
			tbxName.Name = "tbxName";
			tbxName.TextChanged += new System.EventHandler(this.tbxName_TextChanged);
			// 
			// lblListEarthworkName
			// 
			resources.ApplyResources(lblListEarthworkName, "lblListEarthworkName");
			lblListEarthworkName.Name = "lblListEarthworkName";
			// 
			// dgListEarthworkTypes
			// 
			dgListEarthworkTypes.AllowUserToAddRows = false;
			resources.ApplyResources(dgListEarthworkTypes, "dgListEarthworkTypes");
			dgListEarthworkTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgListEarthworkTypes.Columns.AddRange(Name, DataGridViewTextBoxColumn1, DataGridViewTextBoxColumn2, DataGridViewImageColumn1);
			dgListEarthworkTypes.Name = "dgListEarthworkTypes";
			dgListEarthworkTypes.RowHeadersVisible = false;
			dgListEarthworkTypes.RowTemplate.Height = 20;
			dgListEarthworkTypes.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgListEarthworkTypes_CellValidating);
			dgListEarthworkTypes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgListEarthworkTypes_CellBeginEdit);
			dgListEarthworkTypes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgListEarthworkTypes_CellClick);
			dgListEarthworkTypes.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgListEarthworkTypes_CellValidated);
			// 
			// Name
			// 
			Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Name.DataPropertyName = "Name";
			resources.ApplyResources(Name, "Name");
			Name.FillWeight = 50F;
			Name.Name = "Name";
			// 
			// DataGridViewTextBoxColumn1
			// 
			DataGridViewTextBoxColumn1.DataPropertyName = "Type";
			resources.ApplyResources(DataGridViewTextBoxColumn1, "DataGridViewTextBoxColumn1");
			DataGridViewTextBoxColumn1.Name = "DataGridViewTextBoxColumn1";
			// 
			// DataGridViewTextBoxColumn2
			// 
			DataGridViewTextBoxColumn2.DataPropertyName = "WorkType";
			resources.ApplyResources(DataGridViewTextBoxColumn2, "DataGridViewTextBoxColumn2");
			DataGridViewTextBoxColumn2.Name = "DataGridViewTextBoxColumn2";
			// 
			// DataGridViewImageColumn1
			// 
			DataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(DataGridViewImageColumn1, "DataGridViewImageColumn1");
			DataGridViewImageColumn1.Image = Resources.Delete;
			DataGridViewImageColumn1.Name = "DataGridViewImageColumn1";
			DataGridViewImageColumn1.ReadOnly = true;
			// 
			// btnAdd
			// 
			resources.ApplyResources(btnAdd, "btnAdd");
			btnAdd.Name = "btnAdd";
			btnAdd.UseVisualStyleBackColor = true;
			btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnOk
			// 
			resources.ApplyResources(btnOk, "btnOk");
			btnOk.Name = "btnOk";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Name = "btnCancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(this.bthCancel_Click);
			// 
			// tbxWorkType
			// 
			resources.ApplyResources(tbxWorkType, "tbxWorkType");
			tbxWorkType.Name = "tbxWorkType";
			// 
			// lblWorkType
			// 
			resources.ApplyResources(lblWorkType, "lblWorkType");
			lblWorkType.Name = "lblWorkType";
			// 
			// tbxType
			// 
			resources.ApplyResources(tbxType, "tbxType");
			tbxType.Name = "tbxType";
			// 
			// lblType
			// 
			resources.ApplyResources(lblType, "lblType");
			lblType.Name = "lblType";
			// 
			// ManageWorkTypeDialog
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = this.btnCancel;
			Controls.Add(tbxType);
			Controls.Add(lblType);
			Controls.Add(tbxWorkType);
			Controls.Add(lblWorkType);
			Controls.Add(btnAdd);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(dgListEarthworkTypes);
			Controls.Add(lblListEarthworkName);
			Controls.Add(tbxName);
			Controls.Add(lblName);
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "ManageWorkTypeDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			((System.ComponentModel.ISupportInitialize)dgListEarthworkTypes).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
