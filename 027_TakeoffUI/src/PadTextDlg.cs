/*
 * Lets the user choose prefixes from a list box and give each chosen one a vertical offset in a
 * grid. Add moves the selected prefix into a new grid row with a zero offset, and Del moves the
 * active row's prefix back into the list. When OK is clicked, each grid row is matched to the
 * prefix list by its ToString text, and the matching prefix is marked Selected and given the row's
 * offset. The prefix list must be set before the form loads, through the second constructor or
 * DataList, because the Load handler walks it.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.Interfaces;

namespace Takeoff.UI
{
	public class PadTextDlg : Form
	{
		/// <summary>
		/// The caller's prefix objects; OK writes Selected and VerticalOffset straight into these
		/// same instances.
		/// </summary>
		private List<PPPrefix> prefixList;
		/// <summary>
		/// Data source of the grid, with one row per chosen prefix.
		/// </summary>
		private DataTable prefixTable;
		private IContainer components;
		private System.Windows.Forms.Label labelPlacementParams;
		private System.Windows.Forms.ListBox presetListBox;
		private System.Windows.Forms.Label labelUsedParams;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonDel;
		private Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid presetGrid;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;

		public PadTextDlg(ICommand Invoker)
		{
			this.InitializeComponent();
			this.UpdateCaption(Invoker);
		}

		public PadTextDlg(List<PPPrefix> dataList, ICommand Invoker)
		{
			this.prefixList = dataList;
			this.InitializeComponent();
			this.UpdateCaption(Invoker);
		}

		private void UpdateCaption(ICommand invoker)
		{
			// Puts the invoking command's caption in front of the caption loaded from resources,
			// so "Cmd" and "Pad Text" give "Cmd - Pad Text".
			this.Text = invoker.CleanCaption() + " - " + this.Text;
		}

		private void PadTextDlg_Load(object sender, EventArgs e)
		{
			this.InitializeGrid();
			foreach (PPPrefix item in this.prefixList)
			{
				this.presetListBox.Items.Add(item);
			}
			// Nothing is selected and the grid is empty at load, so both buttons start disabled.
			this.buttonAdd.Enabled = false;
			this.buttonDel.Enabled = false;
		}

		private void InitializeGrid()
		{
			UltraGridBand band = this.presetGrid.DisplayLayout.Bands[0];
			this.prefixTable = this.CreateDataTable();
			this.presetGrid.DataSource = this.prefixTable;
			// These column keys must match the ones built in CreateDataTable.
			UltraGridColumn nameColumn = band.Columns["名前"];
			nameColumn.CellAppearance.TextHAlign = HAlign.Left;
			nameColumn.Header.Caption = AssemblyContext.GetResourceString("Column_Name", true);
			nameColumn.AllowRowSummaries = AllowRowSummaries.False;
			nameColumn.AllowRowFiltering = DefaultableBoolean.False;
			UltraGridColumn offsetColumn = band.Columns["Offset"];
			offsetColumn.CellAppearance.TextHAlign = HAlign.Right;
			offsetColumn.Header.Caption = AssemblyContext.GetResourceString("Column_Offset", true);
			offsetColumn.AllowRowSummaries = AllowRowSummaries.False;
			offsetColumn.AllowRowFiltering = DefaultableBoolean.False;
			// Offset cells are edited through a hosted DistanceEdit, and its border is removed so
			// it sits flush inside the cell.
			offsetColumn.Editor = new EmbeddableEditor(typeof(DistanceEdit));
			((DistanceEdit)((EmbeddableEditor)offsetColumn.Editor).HostedControl).BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.presetGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			GridHelper.SetDefaults((UltraGrid)this.presetGrid);
		}

		private DataTable CreateDataTable()
		{
			DataTable dataTable = new DataTable("PadPrefix");
			DataColumn dataColumn = new DataColumn("名前", typeof(string));
			dataColumn.ReadOnly = true;
			dataTable.Columns.Add(dataColumn);
			// Typed as object so that it can hold DistanceEditData values, which OnDataSetUpdate
			// casts back.
			dataColumn = new DataColumn("Offset", typeof(object));
			dataColumn.ReadOnly = false;
			dataTable.Columns.Add(dataColumn);
			return dataTable;
		}

		public List<PPPrefix> DataList
		{
			get
			{
				return this.prefixList;
			}
			set
			{
				this.prefixList = value;
			}
		}

		private void OnAdd(object sender, EventArgs e)
		{
			DataRow dataRow = this.prefixTable.NewRow();
			PPPrefix prefix = (PPPrefix)this.presetListBox.SelectedItem;
			DistanceEditData distanceEditData = new DistanceEditData(default(double));
			dataRow["名前"] = prefix.ToString();
			dataRow["Offset"] = distanceEditData;
			this.prefixTable.Rows.Add(dataRow);
			// Removing the prefix from the list box stops it from being added twice. The list box
			// may then have no selection, so Add is checked again.
			this.presetListBox.Items.Remove(this.presetListBox.SelectedItem);
			this.buttonAdd.Enabled = this.presetListBox.SelectedIndex >= 0;
			this.buttonDel.Enabled = (this.prefixTable.Rows.Count > 0);
		}

		private void OnDel(object sender, EventArgs e)
		{
			UltraGridRow activeRow = this.presetGrid.ActiveRow;
			if (activeRow == null)
			{
				return;
			}
			// Rows keep only the name text, so the prefix is found again by comparing ToString,
			// and the first match is returned to the list box.
			string value = (string)activeRow.Cells["名前"].Value;
			foreach (PPPrefix item in this.prefixList)
			{
				if (item.ToString() == value)
				{
					this.presetListBox.Items.Add(item);
					break;
				}
			}
			// Deletes the row without asking the user to confirm.
			activeRow.Delete(false);
			this.buttonDel.Enabled = (this.prefixTable.Rows.Count > 0);
		}

		private void OnIndexChanged(object sender, EventArgs e)
		{
			this.buttonAdd.Enabled = this.presetListBox.SelectedIndex >= 0;
		}

		private void OnDataSetUpdate(object sender, EventArgs e)
		{
			foreach (DataRow row in this.prefixTable.Rows)
			{
				string name = (string)row["名前"];
				// Unwraps the distance value held in the offset cell.
				double offset = (double)((EmbeddableControlEditDataBase)(DistanceEditData)row["Offset"]).Data;
				foreach (PPPrefix item in this.prefixList)
				{
					// Every prefix whose text matches is updated. Prefixes with no grid row keep
					// their earlier Selected and VerticalOffset values.
					if (item.ToString() == name)
					{
						item.Selected = true;
						item.VerticalOffset = offset;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Apart from the layout, this wires the events: OK both closes with DialogResult.OK and
		/// runs OnDataSetUpdate, and Load fills the list box.
		/// </summary>
		private void InitializeComponent()
		{
		    ComponentResourceManager resources = new ComponentResourceManager(typeof(PadTextDlg));
		    Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
		    Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
		    this.labelPlacementParams = new System.Windows.Forms.Label();
		    this.presetListBox = new System.Windows.Forms.ListBox();
		    this.labelUsedParams = new System.Windows.Forms.Label();
		    this.buttonAdd = new System.Windows.Forms.Button();
		    this.buttonDel = new System.Windows.Forms.Button();
		    this.presetGrid = new Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid();
		    this.buttonCancel = new System.Windows.Forms.Button();
		    this.buttonOK = new System.Windows.Forms.Button();
		    ((ISupportInitialize)this.presetGrid).BeginInit();
		    base.SuspendLayout();
		    resources.ApplyResources(this.labelPlacementParams, "Label_PlacementParams");
		    this.labelPlacementParams.Name = "Label_PlacementParams";
		    this.presetListBox.FormattingEnabled = true;
		    resources.ApplyResources(this.presetListBox, "PresetListBox");
		    this.presetListBox.Name = "PresetListBox";
		    this.presetListBox.SelectedIndexChanged += new System.EventHandler(this.OnIndexChanged);
		    resources.ApplyResources(this.labelUsedParams, "Label_UsedParams");
		    this.labelUsedParams.Name = "Label_UsedParams";
		    resources.ApplyResources(this.buttonAdd, "Button_Add");
		    this.buttonAdd.Name = "Button_Add";
		    this.buttonAdd.UseVisualStyleBackColor = true;
		    this.buttonAdd.Click += new System.EventHandler(this.OnAdd);
		    resources.ApplyResources(this.buttonDel, "Button_Del");
		    this.buttonDel.Name = "Button_Del";
		    this.buttonDel.UseVisualStyleBackColor = true;
		    this.buttonDel.Click += new System.EventHandler(this.OnDel);
		    appearance1.BackColor = System.Drawing.SystemColors.Window;
		    appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
		    resources.ApplyResources(appearance1.FontData, "Value_Font");
		    resources.ApplyResources(appearance1, "Value_Appear");
		    appearance1.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Appearance = appearance1;
		    this.presetGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		    this.presetGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
		    this.presetGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
		    appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
		    appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
		    appearance2.BackGradientStyle = GradientStyle.Vertical;
		    appearance2.BorderColor = System.Drawing.SystemColors.Window;
		    resources.ApplyResources(appearance2.FontData, "Value_Font3");
		    resources.ApplyResources(appearance2, "Value_Appear3");
		    appearance2.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
		    appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
		    resources.ApplyResources(appearance3.FontData, "Value_Font4");
		    resources.ApplyResources(appearance3, "Value_Appear4");
		    appearance3.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
		    this.presetGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
		    appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
		    appearance4.BackColor2 = System.Drawing.SystemColors.Control;
		    appearance4.BackGradientStyle = GradientStyle.Horizontal;
		    appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
		    resources.ApplyResources(appearance4.FontData, "Value_Font5");
		    resources.ApplyResources(appearance4, "Value_Appear5");
		    appearance4.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
		    this.presetGrid.DisplayLayout.MaxColScrollRegions = 1;
		    this.presetGrid.DisplayLayout.MaxRowScrollRegions = 1;
		    appearance5.BackColor = System.Drawing.SystemColors.Window;
		    appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
		    resources.ApplyResources(appearance5.FontData, "Value_Font2");
		    resources.ApplyResources(appearance5, "Value_Appear2");
		    appearance5.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
		    appearance6.BackColor = System.Drawing.SystemColors.Highlight;
		    appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
		    resources.ApplyResources(appearance6.FontData, "Value_Font6");
		    resources.ApplyResources(appearance6, "Value_Appear6");
		    appearance6.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
		    this.presetGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
		    this.presetGrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
		    this.presetGrid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
		    this.presetGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
		    this.presetGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
		    this.presetGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
		    this.presetGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
		    appearance7.BackColor = System.Drawing.SystemColors.Window;
		    resources.ApplyResources(appearance7.FontData, "Value_Font7");
		    resources.ApplyResources(appearance7, "Value_Appear7");
		    appearance7.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
		    appearance8.BorderColor = System.Drawing.Color.Silver;
		    appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
		    resources.ApplyResources(appearance8.FontData, "Value_Font8");
		    resources.ApplyResources(appearance8, "Value_Appear9");
		    appearance8.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.CellAppearance = appearance8;
		    this.presetGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
		    this.presetGrid.DisplayLayout.Override.CellPadding = 0;
		    appearance9.BackColor = System.Drawing.SystemColors.Control;
		    appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
		    appearance9.BackGradientAlignment = GradientAlignment.Element;
		    appearance9.BackGradientStyle = GradientStyle.Horizontal;
		    appearance9.BorderColor = System.Drawing.SystemColors.Window;
		    resources.ApplyResources(appearance9.FontData, "Value_Font10");
		    resources.ApplyResources(appearance9, "Value_Appear11");
		    appearance9.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
		    resources.ApplyResources(appearance10, "Value_Appear10");
		    resources.ApplyResources(appearance10.FontData, "Value_Font9");
		    appearance10.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
		    this.presetGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
		    this.presetGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
		    appearance11.BackColor = System.Drawing.SystemColors.Window;
		    appearance11.BorderColor = System.Drawing.Color.Silver;
		    resources.ApplyResources(appearance11.FontData, "Value_Font11");
		    resources.ApplyResources(appearance11, "Value_Appear12");
		    appearance11.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.RowAppearance = appearance11;
		    this.presetGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
		    appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
		    resources.ApplyResources(appearance12.FontData, "Value_Font12");
		    resources.ApplyResources(appearance12, "Value_Appear13");
		    appearance12.ForceApplyResources = "";
		    this.presetGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
		    this.presetGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
		    this.presetGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
		    resources.ApplyResources(this.presetGrid, "PresetGrid");
		    this.presetGrid.Name = "PresetGrid";
		    resources.ApplyResources(this.buttonCancel, "ButtonCancel");
		    this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.buttonCancel.Name = "ButtonCancel";
		    this.buttonCancel.UseVisualStyleBackColor = true;
		    resources.ApplyResources(this.buttonOK, "Button_OK");
		    this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		    this.buttonOK.Name = "Button_OK";
		    this.buttonOK.UseVisualStyleBackColor = true;
		    this.buttonOK.Click += new System.EventHandler(this.OnDataSetUpdate);
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = AutoScaleMode.Font;
		    base.Controls.Add(this.buttonCancel);
		    base.Controls.Add(this.buttonOK);
		    base.Controls.Add(this.presetGrid);
		    base.Controls.Add(this.buttonDel);
		    base.Controls.Add(this.buttonAdd);
		    base.Controls.Add(this.labelUsedParams);
		    base.Controls.Add(this.presetListBox);
		    base.Controls.Add(this.labelPlacementParams);
		    base.Name = "PadTextDlg";
		    this.ShowIcon = false;
		    base.Load += new System.EventHandler(this.PadTextDlg_Load);
		    ((ISupportInitialize)this.presetGrid).EndInit();
		    base.ResumeLayout(false);
		    base.PerformLayout();
		}
	}
}
