/*
 * Lets the user maintain a list of named CSV import settings (setting name, number of leading rows
 * to skip, and 1-based X, Y and Z column numbers) while showing a preview of a chosen CSV file.
 * OnLoad reads the stored settings, falls back to defaults when none exist, preselects the one
 * named by SelectedSettingName and loads the first few preview rows into the grid. The list, the
 * name box and the spinners are kept in step through currentSetting, and the isInitializing flag
 * stops value-changed handlers from writing back while controls are filled from code. OK checks
 * every setting for repeated column numbers, then saves the whole list and reports the chosen name
 * back through SelectedSettingName.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SubDialogs
{
	public class ImportCSVSettingDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// True while controls are filled from code, so the edit handlers ignore the change events
		/// this raises instead of copying values back into currentSetting.
		/// </summary>
		private bool isInitializing;
		/// <summary>
		/// The setting object shown in the editors; the spinners and name box write directly into
		/// this same instance held by the list.
		/// </summary>
		private ImportCSVIntoPointCloudCmdUI.ImportCSVSetting currentSetting;
		private string previewFilePath;
		/// <summary>
		/// Set only by LoadPreviewFile; grid colouring, column selection and encoding switching all
		/// do nothing while it is false.
		/// </summary>
		private bool previewSuccess;
		private readonly Color normalColor;
		private readonly Color ignoreRowColor;
		private readonly BindingList<ImportCSVIntoPointCloudCmdUI.ImportCSVSetting> encodingss;
		/// <summary>
		/// Display names of the two offered encodings; they are both the combo box items and the
		/// keys used to choose which Encoding to reload with.
		/// </summary>
		private readonly string encodingUTF8;
		private readonly string encodingDefault;
		/// <summary>
		/// Input and output: read in OnLoad to preselect a setting, and overwritten in btnOK_Click
		/// with the name of the setting chosen when the dialog closes.
		/// </summary>
		private string selectedSettingName;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.ListBox cboSetting;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox groupBoxSize;
		private System.Windows.Forms.NumericUpDown numUDColomnZ;
		private System.Windows.Forms.NumericUpDown numUDColomnY;
		private System.Windows.Forms.NumericUpDown numUDColomnX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.Label lblZ;
		private System.Windows.Forms.Label lblBeChart;
		private System.Windows.Forms.Label lblBeginRow;
		private System.Windows.Forms.NumericUpDown nUDIgnoreRows;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.TextBox tbSetting;
		private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
		private System.Windows.Forms.Label grpPreview;
		private System.Windows.Forms.DataGridView dataGridViewCSVExample;
		private System.Windows.Forms.ComboBox cboEncoding;

		#region Contructors and Destructor
		public ImportCSVSettingDialog()
		{
			this.previewFilePath = string.Empty;
			this.normalColor = Color.White;
			this.ignoreRowColor = Color.Gray;
			this.encodingss = new BindingList<ImportCSVIntoPointCloudCmdUI.ImportCSVSetting>();
			this.encodingUTF8 = System.Text.Encoding.UTF8.EncodingName;
			// Code page 0 asks for the platform's default encoding; a null or empty name here
			// hides the encoding selector in OnLoad.
			this.encodingDefault = System.Text.Encoding.GetEncoding(0)?.EncodingName;

			InitializeComponent();
		}
		
		public ImportCSVSettingDialog(string previewFilePath)
		{
			this.previewFilePath = string.Empty;
			this.normalColor = Color.White;
			this.ignoreRowColor = Color.Gray;
			this.encodingss = new BindingList<ImportCSVIntoPointCloudCmdUI.ImportCSVSetting>();
			this.encodingUTF8 = System.Text.Encoding.UTF8.EncodingName;
			this.encodingDefault = System.Text.Encoding.GetEncoding(0)?.EncodingName;

			InitializeComponent();

			// Assigned after InitializeComponent; OnLoad reads it later, so the preview is loaded
			// only when the form is shown.
			this.previewFilePath = previewFilePath;
		}

		public string SelectedSettingName
		{
			get => this.selectedSettingName;
			set => this.selectedSettingName = value;
		}
		#endregion

		#region OnLoad
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			
			if (this.DesignMode)
				return;

			// The flag must be set before items are added and selected, because selecting an item
			// raises cboSetting_SelectedIndexChanged and then the spinner events.
			this.isInitializing = true;

			var settings = ImportCSVIntoPointCloudCmdUI.ImportCSVSettings.DeserializeSettings();

			if (!settings.Settings.Any())
			{
				settings.Settings.AddRange(ImportCSVIntoPointCloudCmdUI.ImportCSVSettings.GetDefaultSettings());
			}

			for (int i = 0; i < settings.Settings.Count; i++)
			{
				var item = settings.Settings[i];

				// Name match is ordinal and case-sensitive; with duplicate names the last match
				// wins, and with no match the first item is chosen below.
				if (string.Equals(item.Name, this.SelectedSettingName))
				{
					this.currentSetting = item;
				}
				
				this.cboSetting.Items.Add(item);
			}

			if (this.currentSetting != null)
			{
				this.cboSetting.SelectedItem = this.currentSetting;
			}
			else if (this.cboSetting.Items.Count > 0)
			{
				if (this.currentSetting == null)
				{
					this.cboSetting.SelectedIndex = 0;
					this.currentSetting = this.cboSetting.SelectedItem as ImportCSVIntoPointCloudCmdUI.ImportCSVSetting;
				}
			}

			if (!string.IsNullOrEmpty(this.previewFilePath))
			{
				// Loaded after currentSetting is known, because LoadPreviewFile sizes the preview
				// from its IgnoreRowCount.
				this.previewSuccess = LoadPreviewFile(this.previewFilePath);
			}

			if (this.previewSuccess)
			{
				this.grpPreview.Text += @" " + Path.GetFileName(this.previewFilePath);
			}
			
			// The encoding choice is offered only when a preview exists; UTF-8 is index 0,
			// matching the encoding LoadPreviewFile uses by default.
			if (this.previewSuccess && !string.IsNullOrEmpty(this.encodingDefault))
			{
				this.cboEncoding.Items.Add(this.encodingUTF8);
				this.cboEncoding.Items.Add(this.encodingDefault);
				this.cboEncoding.SelectedIndex = 0;
			}
			else
			{
				this.cboEncoding.Enabled = false;
				this.cboEncoding.Visible = false;
			}

			UpdateExampleControls(this.currentSetting);
			
			this.isInitializing = false;
		}
		#endregion

		#region Clicked
		/// <summary>
		/// Loads the newly selected setting into the editors; deleting items and selecting a
		/// setting from code also reach this handler.
		/// </summary>
		private void cboSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.isInitializing = true;
			this.currentSetting = this.cboSetting.SelectedItem as ImportCSVIntoPointCloudCmdUI.ImportCSVSetting;
			UpdateExampleControls(this.currentSetting);
			this.isInitializing = false;
		}

		/// <summary>
		/// Adds a copy of the current setting (or a blank one when none exists) under a generated
		/// unique name and selects it.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			this.isInitializing = true;
			var newName = this.GetGeneratedNewSettingName();
			if (this.currentSetting == null)
			{
				this.currentSetting = new ImportCSVIntoPointCloudCmdUI.ImportCSVSetting();
			}
			else
			{
				this.currentSetting = new ImportCSVIntoPointCloudCmdUI.ImportCSVSetting(this.currentSetting);
			}

			if (!string.IsNullOrEmpty(newName))
			{
				this.currentSetting.Name = newName;
			}

			this.cboSetting.Items.Add(this.currentSetting);
			this.cboSetting.SelectedItem = this.currentSetting;
			UpdateExampleControls(this.currentSetting);

			this.isInitializing = false;
		}

		/// <summary>
		/// Builds the next free name from the current name's trailing number, for example
		/// "Setting3" gives "Setting4", or "Setting5" if "Setting4" is taken; a name without a
		/// trailing number gets 1 appended, so "Setting" becomes "Setting1".
		/// </summary>
		private string GetGeneratedNewSettingName()
		{
			var newNameNumer = 1;
			if (this.currentSetting == null)
				return string.Empty;

			var settingName = this.currentSetting.Name;
			// The pattern needs a non-zero leading digit, so for "Set05" only "5" matches and the
			// result is "Set06"; for a name ending in "0" nothing matches and "1" is appended
			// after the zero.
			var match = Regex.Match(this.currentSetting.Name, @"[1-9]\d*$");
			if (match.Success)
			{
				// A digit run too long for int fails TryParse, leaving the whole name as the base
				// and 1 as the number.
				if (int.TryParse(match.Value, out var currentNumer))
				{
					settingName = this.currentSetting.Name.Substring(0, this.currentSetting.Name.Length - match.Length);
					newNameNumer = currentNumer + 1;
				}
			}

			var name = string.Empty;
			var isDuplicate = true;

			// Each pass checks one candidate against every listed name and raises the number on a
			// clash, so the loop ends at the first unused number.
			while (isDuplicate)
			{
				isDuplicate = false;
				name = settingName + newNameNumer;
				foreach (var item in this.cboSetting.Items)
				{
					
					if (item is ImportCSVIntoPointCloudCmdUI.ImportCSVSetting otherSettings)
					{
						if (string.Equals(otherSettings.Name, name))
						{
							newNameNumer++;
							isDuplicate = true;
							break;
						}
					}
				}
			}

			return name;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.currentSetting == null)
				return;

			// At least one setting must always remain.
			if (this.cboSetting.Items.Count == 1)
			{
				VceMessageBox.ShowWarning(StrongTypedStringTable.ImportCSVSettingDialog_NotDeleteAllSetting);
				return;
			}
			
			this.isInitializing = true;

			var oldIndex = this.cboSetting.SelectedIndex;

			if (this.cboSetting.Items.Contains(this.currentSetting))
			{
				this.cboSetting.Items.Remove(this.currentSetting);
			}
			
			var count = this.cboSetting.Items.Count;
			// Keeps the same position after removal, or moves to the new last item when the
			// removed one was last; for example, deleting index 2 of 3 selects index 1. Setting
			// SelectedIndex raises the selection handler, which replaces currentSetting.
			if (count > oldIndex)
			{
				this.cboSetting.SelectedIndex = oldIndex;
			}
			else if (count != 0)
			{
				this.cboSetting.SelectedIndex = count - 1;
			}

			this.isInitializing = false;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			var settings = new List<ImportCSVIntoPointCloudCmdUI.ImportCSVSetting>();
			
			foreach (var item in this.cboSetting.Items)
			{
				if (item is ImportCSVIntoPointCloudCmdUI.ImportCSVSetting itemSetting)
				{
					// Stops at the first invalid setting, selects it so its values are shown,
					// marks the clashing spinner, and returns without saving or closing.
					if (HasDuplicateColumnIndex(itemSetting))
					{
						this.cboSetting.SelectedItem = item;
						// When Y equals Z the error goes on Y; every other clash includes X, so it
						// is marked on X.
						if (itemSetting.YCloumnIndex == itemSetting.ZCloumnIndex)
						{
							statusProvider.SetError(this.numUDColomnY, StrongTypedStringTable.ImportCSVSettingDialog_DuplicateField);
						}
						else
						{
							statusProvider.SetError(this.numUDColomnX, StrongTypedStringTable.ImportCSVSettingDialog_DuplicateField);
						}
						return;
					}
					
					settings.Add(itemSetting);
				}
			}

			// All settings in the list are saved together, so deleted entries are dropped from
			// storage only here.
			ImportCSVIntoPointCloudCmdUI.ImportCSVSettings.SerializeSettings(settings);
			
			this.SelectedSettingName = this.currentSetting?.Name;
			
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// True when any two of the three column numbers are equal.
		/// </summary>
		private bool HasDuplicateColumnIndex(ImportCSVIntoPointCloudCmdUI.ImportCSVSetting currentSetting)
		{
			var columnIndexX = currentSetting.XCloumnIndex;
			var columnIndexY = currentSetting.YCloumnIndex;
			var columnIndexZ = currentSetting.ZCloumnIndex;

			if (columnIndexX == columnIndexY)
			{
			   return true;
			}

			if (columnIndexX == columnIndexZ)
			{
				return true;
			}

			return columnIndexY == columnIndexZ;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void tbSetting_TextChanged(object sender, System.EventArgs e)
		{
			this.statusProvider.SetError(this.tbSetting, "");
		}

		/// <summary>
		/// The name is committed only when focus leaves the box. An empty name, characters invalid
		/// in file names, or a name used by another setting shows an error and leaves the stored
		/// name unchanged.
		/// </summary>
		private void tbSetting_Leave(object sender, System.EventArgs e)
		{
			if (this.isInitializing)
				return;
			
			if (this.currentSetting == null)
			{
				return;
			}
			
			var currentName = this.tbSetting.Text;

			if (string.IsNullOrEmpty(currentName))
			{
				this.statusProvider.SetError(this.tbSetting, StrongTypedStringTable.ImportCSVSettingDialog_NoName);
				return;
			}
			
			var invalidCharIndex = currentName.IndexOfAny(Path.GetInvalidFileNameChars());
			if (invalidCharIndex >= 0)
			{
				this.statusProvider.SetError(this.tbSetting, StrongTypedStringTable.ImportCSVSettingDialog_NameHasInvalidChar);
				return;
			}

			if (string.Equals(currentName, this.currentSetting.Name))
			{
				return;
			}

			foreach (var item in this.cboSetting.Items)
			{

				if (item is ImportCSVIntoPointCloudCmdUI.ImportCSVSetting otherSettings)
				{
					if (string.Equals(otherSettings.Name, currentName))
					{
						this.statusProvider.SetError(this.tbSetting, StrongTypedStringTable.ImportCSVSettingDialog_NameDuplicate);
						return;
					}
				}
			}

			this.currentSetting.Name = currentName;
			// Writing the same item back into its slot makes the ListBox redraw that entry, so the
			// list text follows the rename.
			this.cboSetting.Items[this.cboSetting.SelectedIndex] = this.cboSetting.Items[this.cboSetting.SelectedIndex];
		}

		private void nUDIgnoreRows_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.isInitializing)
				return;
			
			if (this.currentSetting == null)
			{
				return;
			}

			// Changing the skip count only recolours the grid; the preview keeps the row count it
			// was loaded with.
			this.currentSetting.IgnoreRowCount = (int)this.nUDIgnoreRows.Value;

			UpdateCSVExampleDataGridViewBackColor(this.currentSetting.IgnoreRowCount);
			
		}

		/// <summary>
		/// Spinner values are 1-based column numbers and grid columns are 0-based, hence the
		/// subtraction; the spinner Minimum of 1 keeps the index at zero or above.
		/// </summary>
		private void nUDColomnX_Enter(object sender, System.EventArgs e)
		{
			this.SelectDataGridViewColumn(this.currentSetting.XCloumnIndex - 1);
		}

		private void nUDColomnX_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.isInitializing)
				return;
			
			if (this.currentSetting == null)
				return;

			this.statusProvider.SetError(this.numUDColomnX, "");

			this.currentSetting.XCloumnIndex = (int)this.numUDColomnX.Value;
			SelectDataGridViewColumn(this.currentSetting.XCloumnIndex - 1);
		}

		private void nUDColomnY_Enter(object sender, System.EventArgs e)
		{
			this.SelectDataGridViewColumn(this.currentSetting.YCloumnIndex - 1);
		}

		private void nUDColomnY_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.isInitializing)
				return;
		   
			if (this.currentSetting == null)
				return;
			
			this.statusProvider.SetError(this.numUDColomnY, "");

			this.currentSetting.YCloumnIndex = (int)this.numUDColomnY.Value;
			this.SelectDataGridViewColumn(this.currentSetting.YCloumnIndex - 1);
		}

		private void nUDColomnZ_Enter(object sender, System.EventArgs e)
		{
			this.SelectDataGridViewColumn(this.currentSetting.ZCloumnIndex - 1);
		}

		private void nUDColomnZ_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.isInitializing)
				return;
			
			if (this.currentSetting == null)
				return;
			
			this.statusProvider.SetError(this.numUDColomnZ, "");

			this.currentSetting.ZCloumnIndex = (int)this.numUDColomnZ.Value;
			this.SelectDataGridViewColumn(this.currentSetting.ZCloumnIndex - 1);
		}

		/// <summary>
		/// Reloads the preview with the chosen encoding. Reloading rebuilds all grid columns, so
		/// the selected column and scroll position are saved first and restored only if they still
		/// exist.
		/// </summary>
		private void cboEncoding_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.isInitializing)
				return;
			if (!this.previewSuccess)
				return;
			if (!IsFileReady(this.previewFilePath))
				return;

			this.isInitializing = true;
			
			int selectColumnIndex;
			if (this.dataGridViewCSVExample.SelectedColumns.Count > 0)
			{
				selectColumnIndex = this.dataGridViewCSVExample.SelectedColumns[0].Index;
			}
			else
			{
				selectColumnIndex = 0;
			}
			
			var scrollColumnIndex = this.dataGridViewCSVExample.FirstDisplayedScrollingColumnIndex;
			var scrollRowIndex = this.dataGridViewCSVExample.FirstDisplayedScrollingRowIndex;

			var selectedValue = this.cboEncoding.SelectedItem as string;
			if (string.Equals(selectedValue, this.encodingUTF8))
			{
				this.previewSuccess = LoadPreviewFile(this.previewFilePath, System.Text.Encoding.UTF8);
			}
			else if (string.Equals(selectedValue, this.encodingDefault))
			{
				this.previewSuccess = LoadPreviewFile(this.previewFilePath, System.Text.Encoding.GetEncoding(0));
			}
			
			UpdateCSVExampleDataGridViewBackColor(this.currentSetting.IgnoreRowCount);

			if (this.dataGridViewCSVExample.ColumnCount > scrollColumnIndex && this.dataGridViewCSVExample.ColumnCount > selectColumnIndex)
			{
				this.dataGridViewCSVExample.FirstDisplayedScrollingColumnIndex = scrollColumnIndex;
				this.dataGridViewCSVExample.Columns[selectColumnIndex].Selected = true;

				if (this.dataGridViewCSVExample.RowCount > scrollRowIndex)
				{
					this.dataGridViewCSVExample.FirstDisplayedScrollingRowIndex = scrollRowIndex;
				}
			}

			this.isInitializing = false;
		}

		/// <summary>
		/// Draws a 1-based row number in each row header (ColumnIndex below 0), so data row 0 shows
		/// "1".
		/// </summary>
		private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex < 0 && e.RowIndex >= 0)
			{
				//Paint the default stuff
				e.Paint( e.ClipBounds, DataGridViewPaintParts.All);

				Rectangle r = e.CellBounds;
				r.Inflate(-3, -3);

				//Draw the row number
				var text = (e.RowIndex + 1).ToString();
				TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, r, e.CellStyle.ForeColor,TextFormatFlags.SingleLine);

				//Prevent DataGridView from drawing the text as well
				e.Handled = true;
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Setting the spinner values raises their ValueChanged events; callers set isInitializing
		/// first so those handlers skip writing back. Values outside a spinner's Minimum and
		/// Maximum make NumericUpDown throw.
		/// </summary>
		private void UpdateExampleControls(ImportCSVIntoPointCloudCmdUI.ImportCSVSetting currentSetting)
		{
			if (currentSetting == null)
				return;
			
			this.tbSetting.Text = currentSetting.Name;

			this.nUDIgnoreRows.Value = currentSetting.IgnoreRowCount;
			this.numUDColomnY.Value = currentSetting.YCloumnIndex;
			this.numUDColomnX.Value = currentSetting.XCloumnIndex;
			this.numUDColomnZ.Value = currentSetting.ZCloumnIndex;
		   
			UpdateCSVExampleDataGridViewBackColor(currentSetting.IgnoreRowCount);
		}

		/// <summary>
		/// Reads at most IgnoreRowCount + 3 lines, so a setting that skips 2 rows previews 5. With
		/// no current setting the limit is 0, and the check after the first line stops at one row.
		/// </summary>
		private bool LoadPreviewFile(string fileName, Encoding encoding = null)
		{
			if (!IsFileReady(fileName))
				return false;

			this.dataGridViewCSVExample.SuspendLayout();

			#region Load CSV file

			this.dataGridViewCSVExample.Columns.Clear();
			this.dataGridViewCSVExample.Rows.Clear();

			int rowLoadedInCurrentBatch = 0;
			Func<string[], string[]> readLineFromBuffer = strings => strings;

			int currentRowIndex = 0;
			int toBigNumberOfRows = 0;
			if (this.currentSetting != null)
				toBigNumberOfRows = this.currentSetting.IgnoreRowCount + 3;
			
			var loadedDatas = new List<string[]>();
			
			if (encoding == null)
			{
				encoding = System.Text.Encoding.UTF8;
			}
			
			foreach (var linesInBatch in ImportCSVIntoPointCloudCmdUI.GetDataFromCSV(fileName, rowLoadedInCurrentBatch, readLineFromBuffer, encoding))
			{
				loadedDatas.Add(linesInBatch);
				currentRowIndex += 1;
				if (currentRowIndex >= toBigNumberOfRows)
					break;
			}

			if (!loadedDatas.Any())
				return false;

			// The grid gets as many columns as the widest line; shorter lines leave their trailing
			// cells empty.
			var colunmNumber = loadedDatas.Max(x => x.Length);

		    for (var i = 0; i < colunmNumber; i++)
		    {
		        var colomn = new DataGridViewTextBoxColumn();
		        {
		            colomn.SortMode = DataGridViewColumnSortMode.NotSortable;
		            colomn.Name = @"Column" + i;
		        }
		        this.dataGridViewCSVExample.Columns.Add(colomn);
		    }

		    foreach (var rowInfos in loadedDatas)
		    {
			    var index = dataGridViewCSVExample.Rows.Add();
		        for (var i = 0; i < rowInfos.Length; ++i)
		        {
			        dataGridViewCSVExample[i, index].Value = rowInfos[i];
				}
		    }
		    
		    this.dataGridViewCSVExample.ResumeLayout();

			#endregion
			return true;
		}

		/// <summary>
		/// Only indexes past the last column are ignored; the spinners keep the index from going
		/// below zero.
		/// </summary>
		private void SelectDataGridViewColumn(int columnIndex)
		{
			if (!this.previewSuccess)
				return;
			if (columnIndex >= this.dataGridViewCSVExample.ColumnCount)
				return;

			this.dataGridViewCSVExample.Columns[columnIndex].Selected = true;
		}

		/// <summary>
		/// Greys rows whose index is below ignoreRows and whites the rest; with ignoreRows 2, rows
		/// 0 and 1 are grey.
		/// </summary>
		private void UpdateCSVExampleDataGridViewBackColor(int ignoreRows)
		{
			if (!this.previewSuccess)
				return;

			int rowIndex = 0;

			this.dataGridViewCSVExample.SuspendLayout();

			foreach (DataGridViewRow row in dataGridViewCSVExample.Rows)
			{
				var currentRowIndex = rowIndex;
				rowIndex++;
				Color color;
				if (currentRowIndex < ignoreRows)
				{
					color = this.ignoreRowColor;
				}
				else
				{
					color = this.normalColor;
				}

				foreach (DataGridViewCell cell in row.Cells)
				{
					cell.Style.BackColor = color;
				}
			}

			dataGridViewCSVExample.ResumeLayout();
		}

		/// <summary>
		/// Treats the file as usable only if it exists and can be opened for reading while allowing
		/// others to read; the stream is only a probe and is closed in finally.
		/// </summary>
		private bool IsFileReady(string filename)
		{
			if (string.IsNullOrEmpty(filename))
				return false;
			if (!File.Exists(filename))
				return false;
			
			FileStream inputStream = null;
			try
			{
				inputStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				inputStream?.Close();
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the designer's component container, which owns statusProvider.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout that also subscribes every handler above and sets each column
		/// spinner's Minimum to 1, which the column handlers rely on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCSVSettingDialog));
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.cboSetting = new System.Windows.Forms.ListBox();
			this.lblName = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBoxSize = new System.Windows.Forms.GroupBox();
			this.lblBeChart = new System.Windows.Forms.Label();
			this.numUDColomnZ = new System.Windows.Forms.NumericUpDown();
			this.numUDColomnY = new System.Windows.Forms.NumericUpDown();
			this.numUDColomnX = new System.Windows.Forms.NumericUpDown();
			this.lblY = new System.Windows.Forms.Label();
			this.lblZ = new System.Windows.Forms.Label();
			this.lblBeginRow = new System.Windows.Forms.Label();
			this.nUDIgnoreRows = new System.Windows.Forms.NumericUpDown();
			this.lblX = new System.Windows.Forms.Label();
			this.tbSetting = new System.Windows.Forms.TextBox();
			this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.grpPreview = new System.Windows.Forms.Label();
			this.dataGridViewCSVExample = new System.Windows.Forms.DataGridView();
			this.cboEncoding = new System.Windows.Forms.ComboBox();
			this.groupBoxSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUDColomnZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDColomnY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDColomnX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUDIgnoreRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCSVExample)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// cboSetting
			// 
			resources.ApplyResources(this.cboSetting, "cboSetting");
			this.cboSetting.FormattingEnabled = true;
			this.cboSetting.Name = "cboSetting";
			this.cboSetting.SelectedIndexChanged += new System.EventHandler(this.cboSetting_SelectedIndexChanged);
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Name = "lblName";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// groupBoxSize
			// 
			resources.ApplyResources(this.groupBoxSize, "groupBoxSize");
			this.groupBoxSize.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxSize.Controls.Add(this.lblBeChart);
			this.groupBoxSize.Controls.Add(this.numUDColomnZ);
			this.groupBoxSize.Controls.Add(this.numUDColomnY);
			this.groupBoxSize.Controls.Add(this.numUDColomnX);
			this.groupBoxSize.Controls.Add(this.lblY);
			this.groupBoxSize.Controls.Add(this.lblZ);
			this.groupBoxSize.Name = "groupBoxSize";
			this.groupBoxSize.TabStop = false;
			// 
			// lblBeChart
			// 
			this.lblBeChart.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblBeChart, "lblBeChart");
			this.lblBeChart.Name = "lblBeChart";
			// 
			// numUDColomnZ
			// 
			resources.ApplyResources(this.numUDColomnZ, "numUDColomnZ");
			this.numUDColomnZ.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUDColomnZ.Name = "numUDColomnZ";
			this.numUDColomnZ.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUDColomnZ.ValueChanged += new System.EventHandler(this.nUDColomnZ_ValueChanged);
			this.numUDColomnZ.Enter += new System.EventHandler(this.nUDColomnZ_Enter);
			// 
			// numUDColomnY
			// 
			resources.ApplyResources(this.numUDColomnY, "numUDColomnY");
			this.numUDColomnY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUDColomnY.Name = "numUDColomnY";
			this.numUDColomnY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUDColomnY.ValueChanged += new System.EventHandler(this.nUDColomnY_ValueChanged);
			this.numUDColomnY.Enter += new System.EventHandler(this.nUDColomnY_Enter);
			// 
			// numUDColomnX
			// 
			resources.ApplyResources(this.numUDColomnX, "numUDColomnX");
			this.numUDColomnX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUDColomnX.Name = "numUDColomnX";
			this.numUDColomnX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUDColomnX.ValueChanged += new System.EventHandler(this.nUDColomnX_ValueChanged);
			this.numUDColomnX.Enter += new System.EventHandler(this.nUDColomnX_Enter);
			// 
			// lblY
			// 
			resources.ApplyResources(this.lblY, "lblY");
			this.lblY.BackColor = System.Drawing.Color.Transparent;
			this.lblY.Name = "lblY";
			// 
			// lblZ
			// 
			resources.ApplyResources(this.lblZ, "lblZ");
			this.lblZ.BackColor = System.Drawing.Color.Transparent;
			this.lblZ.Name = "lblZ";
			// 
			// lblBeginRow
			// 
			resources.ApplyResources(this.lblBeginRow, "lblBeginRow");
			this.lblBeginRow.BackColor = System.Drawing.Color.Transparent;
			this.lblBeginRow.Name = "lblBeginRow";
			// 
			// nUDIgnoreRows
			// 
			resources.ApplyResources(this.nUDIgnoreRows, "nUDIgnoreRows");
			this.nUDIgnoreRows.Name = "nUDIgnoreRows";
			this.nUDIgnoreRows.ValueChanged += new System.EventHandler(this.nUDIgnoreRows_ValueChanged);
			// 
			// lblX
			// 
			resources.ApplyResources(this.lblX, "lblX");
			this.lblX.BackColor = System.Drawing.Color.Transparent;
			this.lblX.Name = "lblX";
			// 
			// tbSetting
			// 
			resources.ApplyResources(this.tbSetting, "tbSetting");
			this.tbSetting.Name = "tbSetting";
			this.tbSetting.TextChanged += new System.EventHandler(this.tbSetting_TextChanged);
			this.tbSetting.Leave += new System.EventHandler(this.tbSetting_Leave);
			// 
			// grpPreview
			// 
			resources.ApplyResources(this.grpPreview, "grpPreview");
			this.grpPreview.BackColor = System.Drawing.Color.Transparent;
			this.grpPreview.Name = "grpPreview";
			// 
			// dataGridViewCSVExample
			// 
			this.dataGridViewCSVExample.AllowUserToAddRows = false;
			this.dataGridViewCSVExample.AllowUserToDeleteRows = false;
			this.dataGridViewCSVExample.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dataGridViewCSVExample, "dataGridViewCSVExample");
			this.dataGridViewCSVExample.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewCSVExample.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCSVExample.ColumnHeadersVisible = false;
			this.dataGridViewCSVExample.MultiSelect = false;
			this.dataGridViewCSVExample.Name = "dataGridViewCSVExample";
			this.dataGridViewCSVExample.ReadOnly = true;
			this.dataGridViewCSVExample.RowTemplate.Height = 23;
			this.dataGridViewCSVExample.RowTemplate.ReadOnly = true;
			this.dataGridViewCSVExample.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
			this.dataGridViewCSVExample.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
			// 
			// cboEncoding
			// 
			this.cboEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEncoding.FormattingEnabled = true;
			resources.ApplyResources(this.cboEncoding, "cboEncoding");
			this.cboEncoding.Name = "cboEncoding";
			this.cboEncoding.SelectedIndexChanged += new System.EventHandler(this.cboEncoding_SelectedIndexChanged);
			// 
			// ImportCSVSettingDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.cboEncoding);
			this.Controls.Add(this.dataGridViewCSVExample);
			this.Controls.Add(this.grpPreview);
			this.Controls.Add(this.tbSetting);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.nUDIgnoreRows);
			this.Controls.Add(this.lblBeginRow);
			this.Controls.Add(this.groupBoxSize);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.cboSetting);
			this.Controls.Add(this.lblName);
			this.MinimizeBox = false;
			this.Name = "ImportCSVSettingDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBoxSize.ResumeLayout(false);
			this.groupBoxSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUDColomnZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDColomnY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDColomnX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUDIgnoreRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCSVExample)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
