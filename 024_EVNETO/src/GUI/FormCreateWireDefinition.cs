/*
 * Edits the wire style master table M_WireStyleList in a grid dialog. On load the table is created
 * if absent, its rows fill the grid, and the distinct Color, Kind and Width values seed the item
 * lists of the combo columns. Users edit cells, paste tab-separated rows with Ctrl+V, or remove
 * rows with the delete button, which deletes stored records at once. Register checks the names,
 * then updates rows whose names are stored, inserts the rest, and deletes stored names no longer
 * in the grid. _existWireNames records which names the database holds and is shared by all of
 * these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
	public class FormCreateWireDefinition : FormBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnRegist;
		private System.Windows.Forms.DataGridView gridAtt;

		/// <summary>
		/// Names known to be stored in M_WireStyleList: filled on load, extended after each insert,
		/// and shrunk by DeleteFromDatabase. Register uses it to choose UPDATE or INSERT, and the
		/// delete button uses it to decide whether a database delete is needed.
		/// </summary>
		private readonly List<string> _existWireNames = new List<string>();


		#region イベントパブリックメソッド

		public FormCreateWireDefinition()
		{
			InitializeComponent();
		}

		#endregion

		#region イベントプライベートメソッド

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormCreateWirAttribute_Load(object sender, EventArgs e)
		{
			// Any failure while reading or filling is reported and logged, and the form stays open
			// with whatever rows were already added.
			try
			{
				DataTable dt;
				using (var db = new DBConnection(SystemManager.Instance.MasterDBPath, true))
				{
					// Creating the table first lets the following select run against a master
					// database that has no wire table yet.
					string query =
						@"CREATE TABLE IF NOT EXISTS M_WireStyleList (WireName     TEXT     NOT NULL,Color        TEXT,Kind         TEXT,Width        TEXT,Desc         TEXT,PRIMARY KEY (WireName));";
					db.Execute(query);
					dt = db.Execute(SQLCreater.WireStyleList());
				}

				gridAtt.SuspendLayout();

				List<WireDefinition> wireDefines = new List<WireDefinition>();
				foreach (DataRow dr in dt.Rows)
				{
					// ToString on a DBNull column gives an empty string, so columns without a
					// value become empty strings here.
					wireDefines.Add(new WireDefinition(
						dr["WireName"].ToString(),
						dr["Color"].ToString(),
						dr["Kind"].ToString(),
						dr["Width"].ToString(),
						dr["Desc"].ToString()));
				}

				// Names are captured before sorting. Order does not matter for this list, which is
				// only used with Contains, Add and Remove.
				_existWireNames.AddRange(wireDefines.Select(w => w.WireName));

				wireDefines = wireDefines.OrderBy(w => w.WireName, new NumericStringComparer()).ToList();

				// 属性値はDBからリストを作成する
				ClmColor.Items.AddRange(wireDefines.Select(l => l.Color).Distinct().ToArray());
				// Distinct keeps one entry per value, including an empty string when some rows
				// lack that value. Values typed or pasted later are added by the validating and
				// paste handlers.
				ClmKind.Items.AddRange(wireDefines.Select(l => l.Kind).Distinct().ToArray());
				ClmWidth.Items.AddRange(wireDefines.Select(l => l.Width).Distinct().ToArray());

				// グリッドの設定
				foreach (var wd in wireDefines)
				{
					var row = gridAtt.Rows.Add(new object[] { wd.WireName, wd.Color, wd.Kind, wd.Width, wd.Desc });
					// The Tag keeps the loaded name even if the name cell is edited later. The
					// delete button compares the two.
					gridAtt.Rows[row].Cells[ClmName.Name].Tag = wd.WireName;  // 更新の判定用
				}

				gridAtt.ResumeLayout();

				// Sort後に行ヘッダペイントするとずれるので、ここでハンドラ追加
				gridAtt.CellPainting += PaintRowNumber;

			}
			catch (Exception ex)
			{
				Message.ErrorFormat("画面の初期化に失敗しました。\n{0}", ex.Message);
				SystemManager.Instance.LOGGER.Error(ex);
			}
		}

		/// <summary>
		/// 「登録」ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRegist_Click(object sender, EventArgs e)
		{
			SystemManager.Instance.LOGGER.Info("---WireStyleList登録開始---");

			try
			{

				List<WireDefinition> wirAtts = new List<WireDefinition>();

				foreach (DataGridViewRow row in gridAtt.Rows)
				{
					// The empty placeholder row at the bottom is skipped, so it is not registered
					// as a row with an empty name.
					if (row.IsNewRow) { continue; }
					var wireDefine = new WireDefinition(
						GetCell(row, ClmName.Name).Trim(), //名称
						GetCell(row, ClmColor.Name),
						GetCell(row, ClmKind.Name),
						GetCell(row, ClmWidth.Name),
						GetCell(row, ClmDesc.Name));

					wirAtts.Add(wireDefine);
				}

				// 名称の重複チェック
				var wireGroup = wirAtts.Select((w, i) => new { Name = w.WireName, Index = i }).ToList().GroupBy(n => n.Name);
				// 名称ありで重複している行
				var duplicateWire = wireGroup.Where(g => g.Count() > 1);
				// 名称入力がない行
				var emptyWire = wireGroup.Where(g => string.IsNullOrEmpty(g.Key));

				// Duplicates are checked before missing names, so only one message is shown per
				// attempt.
				if (duplicateWire.Any())
				{
					// Index + 1 gives 1-based row numbers. Example: names A, B, A give indexes 0
					// and 2 in group A, listed as rows 1 and 3.
					var rowNumbers = duplicateWire.SelectMany(g => g).Select(item => $"{item.Index + 1}行目");
					Message.Error("同じ名称が入力されています。\n\n" + string.Join("\n", rowNumbers));
					// Returning here leaves the database untouched and the dialog open for
					// correction.
					return;
				}

				if (emptyWire.Any())
				{
					var rowNumbers = emptyWire.SelectMany(g => g).Select(item => $"{item.Index + 1}行目");
					Message.Error("名称を入力してください。\n\n" + string.Join("\n", rowNumbers));
					return;
				}

				using (var master = new DBConnection(SystemManager.Instance.MasterDBPath, true))
				{
					// A copy, so that removing names still present in the grid does not change the
					// set used to choose between UPDATE and INSERT.
					var leftWireNames = _existWireNames.ToList();
					foreach (var wirAtt in wirAtts)
					{
						string query = string.Empty;
						// The choice depends only on the current name. A row whose name was edited
						// is inserted under the new name. Its old name stays in leftWireNames and
						// is deleted afterwards.
						if (_existWireNames.Contains(wirAtt.WireName))
						{
							query = string.Format(
								"UPDATE M_WireStyleList SET WireName = '{0}', Color = '{1}', Kind = '{2}', Width = '{3}', Desc = '{4}' WHERE WireName = '{5}';",
								// UPDATE文を作る
								wirAtt.WireName.EscapeSql(),
								wirAtt.Color.EscapeSql(),
								wirAtt.Kind.EscapeSql(),
								wirAtt.Width.EscapeSql(),
								wirAtt.Desc.EscapeSql(),
								wirAtt.WireName.EscapeSql());

							// Removing the name from the local copy marks it as kept; names
							// left in that copy afterwards have no grid row.
							leftWireNames.Remove(wirAtt.WireName);
						}
						else
						{
							query = string.Format(
								"INSERT INTO M_WireStyleList VALUES ( '{0}', '{1}', '{2}', '{3}', '{4}'); ",
								wirAtt.WireName.EscapeSql(), // 名称
								wirAtt.Color.EscapeSql(),
								wirAtt.Kind.EscapeSql(),
								wirAtt.Width.EscapeSql(),
								wirAtt.Desc.EscapeSql()
								);
						}

						SystemManager.Instance.LOGGER.Debug(query);

						master.Execute(query);
						// Adding each inserted name keeps the list in step with the database after
						// the statement has run.
						if (!_existWireNames.Contains(wirAtt.WireName))
						{
							_existWireNames.Add(wirAtt.WireName);
						}
					}

					// gridに存在しなかったrecordを削除
					foreach (var wireName in leftWireNames)
					{
						// The loop runs over the local copy, so this call removing the name
						// from _existWireNames does not change the list being enumerated.
						DeleteFromDatabase(master, wireName);
					}

				}


				// Reached only when every statement succeeded. Setting OK closes the form when it
				// was shown with ShowDialog.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Message.ErrorFormat("登録処理に失敗しました。\n{0}", ex.Message);
				SystemManager.Instance.LOGGER.Error(ex);
			}

			// Logged after success and after failures alike, but not after the validation returns
			// above.
			SystemManager.Instance.LOGGER.Info("---WireStyleList登録終了---");
		}

		/// <summary>
		/// セルチェックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridAtt_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			var dgv = (DataGridView)sender;
			// A combo cell's value must be among its column's items. So typed text is added to the
			// items before it is written to the cell. Free text can be typed because
			// EditingControlShowing switches the editor to DropDown style.
			if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				var combo = (DataGridViewComboBoxColumn)dgv.Columns[e.ColumnIndex];
				if (!combo.Items.Contains(e.FormattedValue))
				{   // 未登録値はリストに追加
					combo.Items.Add(e.FormattedValue);
				}
				dgv[e.ColumnIndex, e.RowIndex].Value = e.FormattedValue;
			}
		}

		/// <summary>
		/// cell入室イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridAtt_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (gridAtt.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				// Sending F4 opens the drop-down as soon as a combo cell is entered.
				SendKeys.Send("{F4}");
			}
		}

		/// <summary>
		/// 編集Control表示イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridAtt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			//---セルがコンボボックスなら---
			if (e.Control is DataGridViewComboBoxEditingControl &&
					this.gridAtt.CurrentCell.OwningColumn.CellType.Name == "DataGridViewComboBoxCell")
			{
				//---文字列を入力できるDropDownスタイルにする---
				((ComboBox)e.Control).DropDownStyle = ComboBoxStyle.DropDown;
			}
		}

		/// <summary>
		/// キーダウンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridAtt_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete and Backspace clear every selected cell to an empty string and never remove
			// rows.
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{  // BackSpace or DeleteでCellが空になるように
				foreach (DataGridViewCell cell in gridAtt.SelectedCells)
				{
					cell.Value = "";
				}
			}
			else if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
			{  // ctrl+Vで行追加できるように
				// CRLF and CR are both turned into LF before splitting, so each line gives one
				// entry. A trailing newline gives an empty entry, which is skipped below.
				string[] rows = Clipboard.GetText()
					.Replace("\r\n", "\n")
					.Replace("\r", "\n")
					.Split('\n');

				// Adds pasted combo values to the column items, so the new rows hold values the
				// combo cells accept. Empty text is never added.
				Action<DataGridViewComboBoxColumn, string> chk = (clm, txt) =>
				{   // 未登録値はリストに追加
					if (!string.IsNullOrEmpty(txt) && !clm.Items.Contains(txt))
					{
						clm.Items.Add(txt);
					}
				};

				List<WireDefinition> wireDefines = new List<WireDefinition>();
				foreach (string row in rows)
				{
					if (!string.IsNullOrEmpty(row))
					{
						// Example with five grid columns: a line of six fields whose first is
						// empty is read from the second field. Otherwise reading starts at the
						// first field.
						int index = 0;
						string[] columns = row.Split('\t');
						// 1列少なく、一列目が空だったら最大1ずらす
						if (columns.Length == gridAtt.ColumnCount + 1 && string.IsNullOrEmpty(columns[0]))
						{
							index = 1;
						}
						var wireDefine = WireDefinition.GetDefault();
						// Split always returns at least one field, so the name is always read.
						// Later fields default to empty when the line is short, and fields beyond
						// the description are ignored.
						wireDefine.WireName = (columns[index++]);
						wireDefine.Color = columns.Length > index ? columns[index++] : "";
						wireDefine.Kind = columns.Length > index ? columns[index++] : "";
						wireDefine.Width = columns.Length > index ? columns[index++] : "";
						wireDefine.Desc = columns.Length > index ? columns[index] : "";

						wireDefines.Add(wireDefine);

						chk(ClmColor, wireDefine.Color);
						chk(ClmKind, wireDefine.Kind);
						chk(ClmWidth, wireDefine.Width);
					}
				}

				// Pasted rows are appended after the existing rows. Their name cells get no Tag,
				// so the delete button treats them as screen-only rows.
				foreach (var wireDefine in wireDefines)
				{
					gridAtt.Rows.Add(new object[] { wireDefine.WireName, wireDefine.Color, wireDefine.Kind, wireDefine.Width, wireDefine.Desc });
				}
			}
		}

		/// <summary>
		/// 「削除」ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnErase_Click(object sender, EventArgs e)
		{
			try
			{
				// With no current cell, or on the placeholder new row below, there is nothing to
				// delete.
				if (gridAtt.CurrentCell == null)
				{   //レコードがない場合は終了
					return;
				}

				if (gridAtt.CurrentCell.OwningRow.IsNewRow)
				{   //新規行の場合は終了
					return;
				}

				// 現在選択行
				var nameCell = gridAtt.CurrentRow.Cells[ClmName.Name];
				// A name cell holding null or DBNull is shown as an empty name in the prompt.
				string wireName = (nameCell.Value == DBNull.Value || nameCell.Value == null) ? string.Empty : nameCell.Value.ToString();

				// 現在選択行のタグ値
				string tagWireName = nameCell.Tag == null ? string.Empty : nameCell.Tag.ToString();


				// 削除するレコード
				if (!string.IsNullOrEmpty(tagWireName) && _existWireNames.Contains(tagWireName))
				{  // 既存値の場合
					// The database is used only when the Tag holds a name still recorded as
					// stored. The prompt names both values when the cell was edited. Example: a
					// row loaded as A and renamed B asks about B (original A) and deletes A.
					var confirmMsg = $"データベースから {wireName}(元の名称:{tagWireName}) を削除しますか？\n";
					if (wireName == tagWireName)
					{ // 名称変更なし
						confirmMsg = $"データベースから {wireName} を削除しますか？\n";
					}
					if (MessageBox.Show(confirmMsg,
						"削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
					{

						using (var master = new DBConnection(SystemManager.Instance.MasterDBPath, true))
						{
							// The record is deleted immediately, without pressing register.
							// Closing the dialog afterwards does not restore it.
							DeleteFromDatabase(master, tagWireName);
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					if (MessageBox.Show($"画面から {wireName} を削除しますか？\n",
									"削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
					{
						return;
					}
				}

				// The grid row is removed only after a confirmed prompt, since both cancel paths
				// return earlier.
				gridAtt.Rows.RemoveAt(gridAtt.CurrentRow.Index);
			}
			catch (Exception ex)
			{
				Message.ErrorFormat("削除処理に失敗しました。\n{0}", ex.Message);
				SystemManager.Instance.LOGGER.Error(ex);
			}

		}


		#endregion

		#region プライベートメソッド

		/// <summary>
		/// データベースから削除
		/// </summary>
		/// <param name="master"></param>
		/// <param name="name"></param>
		private void DeleteFromDatabase(DBConnection master, string name)
		{
			// Removes the name from the table and from _existWireNames, so a later registration no
			// longer treats it as stored.
			var query = string.Format("DELETE FROM M_WireStyleList WHERE WireName = '{0}';",
				name.EscapeSql());

			SystemManager.Instance.LOGGER.Debug(query);
			master.Execute(query);
			_existWireNames.Remove(name);
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the unmanaged resources used by the Component and optionally releases the
		/// managed resources.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; false to release only unmanaged
		/// resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal, and then the base form
			// releases its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region コンポーネントデザイナで生成されたコード

		/// <summary>
		/// 必要なコンストラクタ メソッド
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnRegist = new System.Windows.Forms.Button();
			this.gridAtt = new System.Windows.Forms.DataGridView();
			this.btnErase = new System.Windows.Forms.Button();
			this.ClmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmColor = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ClmKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ClmWidth = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ClmDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.gridAtt)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(720, 385);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 30);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "閉じる";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnRegist
			// 
			this.btnRegist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRegist.Location = new System.Drawing.Point(629, 385);
			this.btnRegist.Name = "btnRegist";
			this.btnRegist.Size = new System.Drawing.Size(85, 30);
			this.btnRegist.TabIndex = 2;
			this.btnRegist.Text = "登録";
			this.btnRegist.UseVisualStyleBackColor = true;
			this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
			// 
			// gridAtt
			// 
			this.gridAtt.AllowDrop = true;
			this.gridAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.gridAtt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridAtt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ClmName,
			this.ClmColor,
			this.ClmKind,
			this.ClmWidth,
			this.ClmDesc});
			this.gridAtt.Location = new System.Drawing.Point(12, 12);
			this.gridAtt.Name = "gridAtt";
			this.gridAtt.RowHeadersWidth = 30;
			this.gridAtt.RowTemplate.Height = 21;
			this.gridAtt.Size = new System.Drawing.Size(793, 367);
			this.gridAtt.TabIndex = 0;
			this.gridAtt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAtt_CellEnter);
			this.gridAtt.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridAtt_CellValidating);
			this.gridAtt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridAtt_EditingControlShowing);
			this.gridAtt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAtt_KeyDown);
			// 
			// ClmName
			// 
			this.ClmName.HeaderText = "名称";
			this.ClmName.Name = "ClmName";
			this.ClmName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ClmName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.ClmName.Width = 200;
			// 
			// ClmColor
			// 
			this.ClmColor.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.ClmColor.HeaderText = "被覆色";
			this.ClmColor.Name = "ClmColor";
			this.ClmColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ClmColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// ClmKind
			// 
			this.ClmKind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.ClmKind.HeaderText = "線種";
			this.ClmKind.Name = "ClmKind";
			this.ClmKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ClmKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ClmKind.Width = 150;
			// 
			// ClmWidth
			// 
			this.ClmWidth.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.ClmWidth.HeaderText = "線の太さ";
			this.ClmWidth.Name = "ClmWidth";
			// 
			// ClmDesc
			// 
			this.ClmDesc.HeaderText = "説明";
			this.ClmDesc.Name = "ClmDesc";
			this.ClmDesc.Width = 200;
			// 
			// btnErase
			// 
			this.btnErase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnErase.Location = new System.Drawing.Point(12, 385);
			this.btnErase.Name = "btnErase";
			this.btnErase.Size = new System.Drawing.Size(85, 30);
			this.btnErase.TabIndex = 1;
			this.btnErase.Text = "削除";
			this.btnErase.UseVisualStyleBackColor = true;
			this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
			// 
			// FormCreateWireDefinition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(817, 427);
			this.Controls.Add(this.btnErase);
			this.Controls.Add(this.gridAtt);
			this.Controls.Add(this.btnRegist);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormCreateWireDefinition";
			this.Text = "ワイヤー種別";
			this.Load += new System.EventHandler(this.FormCreateWirAttribute_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridAtt)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The Name of each column is used as the cell key by the register and delete handlers, so
		/// renaming a column changes those lookups.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmName;
		private System.Windows.Forms.DataGridViewComboBoxColumn ClmColor;
		private System.Windows.Forms.DataGridViewComboBoxColumn ClmKind;
		private System.Windows.Forms.DataGridViewComboBoxColumn ClmWidth;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc;
		private System.Windows.Forms.Button btnErase;

		#endregion

	}
}
