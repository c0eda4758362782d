/*
 * Lets the user pick a tag from a project database and returns it in ReferredTag. On load, the
 * text box is filled from ReferredTag and the tags of the current work database are listed. The 参照
 * button loads another .sqlite3 file the same way. Choosing a list entry copies it into the text
 * box, and OK accepts the trimmed text only if it is non-empty. While DialogResult is None,
 * FormClosing cancels any close, so a rejected OK leaves the dialog open.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
    public class FormReferTabFromProject : FormBase
    {
        private IContainer? components;
        private Button btnCancel;
        private Button btnOK;
        private Label lblProject;
        private ListBox lstTags;
        private Button btnProjectSelect;
        private Label txtProject;
        private TextBox txtTag;
        private Label lblTag;

		/// <summary>
		/// Works both ways: the caller may set it before showing to preselect a tag, and after OK
		/// it holds the accepted trimmed text.
		/// </summary>
		public string ReferredTag { get; set; } = string.Empty;
		/// <summary>
		/// Path of the database last loaded into the list; LoadProject uses it to skip reloading
		/// the same file, and the file picker opens in its folder.
		/// </summary>
		private string _lastProjectPath = string.Empty;

		#region "init"

		/// <summary> コンストラクタ </summary>
		public FormReferTabFromProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InitControls();
            // Runs after InitControls so that txtTag already holds the caller's tag when it is
            // matched against the loaded list.
            LoadProject(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path);

            // Picks up the list's spelling if LoadProject matched the typed tag to an entry.
            ReferredTag = txtTag.Text;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        protected void InitControls()
        {
            try
            {
                txtProject.Text = string.Empty;
                lstTags.SelectedIndex = -1;
                lstTags.Items.Clear();
                txtTag.Text = ReferredTag ?? string.Empty;
            }
            catch (Exception ex)
            {
                // エラー登録
                SystemManager.Instance.LOGGER.Fatal("器具番号参照", ex);

                // エラーメッセージ表示
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "器具番号参照", ex.Message);
            }
        }

		/// <summary> ボタン 「キャンセル」 選択時処理
		/// </summary>
		/// <param name="sender"> コントロール </param>
		/// <param name="e"> イベント引数 </param>
		private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

		/// <summary> ボタン 「OK」 選択時処理
		/// <ul>
		///     <li>器具符号チェック</li>
		///     <li>結果に該当する場合、OK終了</li>
		///     <li>該当しない場合、ハンドリング継続</li>
		/// </ul>
		///
		/// </summary>
		/// <param name="sender"> コントロール </param>
		/// <param name="e"> イベント引数 </param>
		private void btnOK_Click(object sender, EventArgs e)
        {
            ReferredTag = txtTag.Text.Trim();

			if (string.IsNullOrEmpty(ReferredTag))
            {
                txtTag.Focus();
				Message.Warning(MB_MESSAGE_01);
                // The OK button's own DialogResult has already set the form to OK, so this reset
                // to None is what keeps the dialog open.
                this.DialogResult = DialogResult.None;
				return;
			}

            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary> フォームクローズ時のイベント処理
		/// <para>
		/// [ 処理条件 ]
		/// </para>
		/// <ul>
		///     <li>結果が未設定の場合</li>
		/// </ul>
		///
		///
		/// </summary>
		/// <param name="sender"> コントロール </param>
		/// <param name="e"> フォームクローズイベント引数 </param>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
				// 結果が未設定の場合、クローズをキャンセル
				if (this.DialogResult == DialogResult.None)
                {
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				// エラー登録
				SystemManager.Instance.LOGGER.Fatal("器具番号参照", ex);

				// エラーメッセージ表示
				Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "器具番号参照", ex.Message);
			}
        }
        /// <summary>
        /// Copies the list's current text into the tag box. This handler can also fire when
        /// LoadProject clears the selection, which is why LoadProject saves and restores the box
        /// text.
        /// </summary>
        private void lstTags_SelectedIndexChanged(object sender, EventArgs e)
        {
			// 選択された器具符号を反映
			txtTag.Text = lstTags.Text;
		}

        #endregion

        #region "Method"

        private void btnProjectSelect_Click(object sender, EventArgs e)
        {
			var filePath = string.Empty;

			using (var ofd = new OpenFileDialog())
			{
				if (!string.IsNullOrEmpty(_lastProjectPath))
				{
					ofd.InitialDirectory = Path.GetDirectoryName(_lastProjectPath);
				}

				ofd.Filter = "sqlite3ファイル|*.sqlite3";

				if (ofd.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

                filePath = ofd.FileName;
			}

			// Reached only after the user confirms a file; cancelling the picker leaves the
			// current list untouched.
			LoadProject(filePath);
		}

        private void LoadProject(string projectPath)
        {
			// A blank or missing path only clears the project label; the list and _lastProjectPath
			// keep their values.
			if (string.IsNullOrEmpty(projectPath) || !File.Exists(projectPath))
			{
                txtProject.Text = string.Empty;
				return;
			}

			// The same file is already listed, so nothing is queried again.
			if (_lastProjectPath == projectPath)
            {
				return;
			}

			// Recorded before the query, so a later call with this path returns early even if this
			// load throws.
			_lastProjectPath = projectPath;
			txtProject.Text = Path.GetFileNameWithoutExtension(projectPath);

            // Captured before the list is cleared, because clearing can raise SelectedIndexChanged
            // and overwrite txtTag; the finally block writes it back.
            var tagText = txtTag.Text?.Trim();

			try
            {
				lstTags.SelectedIndex = -1;
				lstTags.Items.Clear();

				using (var db = new DBConnection(projectPath, true))
				{
					// Distinct tags arrive sorted; whitespace-only values are skipped and the rest
					// are trimmed.
					foreach (DataRow row in db.Execute($"SELECT DISTINCT {ProjectDBDef.DWG_PageSymbol.Tag} FROM {ProjectDBDef.TableNames.DWG_PageSymbol} ORDER BY {ProjectDBDef.DWG_PageSymbol.Tag}").Rows)
					{
						var tag = row[0].ToString();
						if (!string.IsNullOrWhiteSpace(tag))
						{
							lstTags.Items.Add(tag.Trim());
						}
					}
				}

				if (!string.IsNullOrEmpty(tagText) && (lstTags.Items.Count > 0))
				{
					// FindStringExact ignores case, so a typed "ab-1" selects an entry "AB-1", and
					// the box then shows "AB-1".
					var index = lstTags.FindStringExact(tagText);
					if (index >= 0)
					{
						lstTags.SelectedIndex = index;
						tagText = lstTags.Text;
					}
				}
            }
			catch (SQLiteException ex)
			{
				// Database errors are only logged, and no message is shown.
				SystemManager.Instance.LOGGER.Error("器具番号参照", ex);
			}
			catch (Exception ex)
			{
				// ログ登録
				SystemManager.Instance.LOGGER.Fatal("器具番号参照", ex);

				// エラーメッセージ表示
				Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "器具番号参照", ex.Message);
			}
			finally
            {
				txtTag.Text = tagText;
			}
		}

		#endregion

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
			btnCancel = new Button();
			btnOK = new Button();
			lblProject = new Label();
			lstTags = new ListBox();
			btnProjectSelect = new Button();
			txtProject = new Label();
			txtTag = new TextBox();
			lblTag = new Label();
			SuspendLayout();
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(318, 244);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 7;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new System.Drawing.Point(237, 244);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 6;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += btnOK_Click;
			// 
			// lblProject
			// 
			lblProject.AutoSize = true;
			lblProject.Location = new System.Drawing.Point(12, 9);
			lblProject.Name = "lblProject";
			lblProject.Size = new System.Drawing.Size(62, 12);
			lblProject.TabIndex = 0;
			lblProject.Text = "プロジェクト：";
			// 
			// lstTags
			// 
			lstTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstTags.FormattingEnabled = true;
			lstTags.ItemHeight = 12;
			lstTags.Location = new System.Drawing.Point(77, 37);
			lstTags.Name = "lstTags";
			lstTags.SelectionMode = SelectionMode.MultiExtended;
			lstTags.Size = new System.Drawing.Size(322, 172);
			lstTags.TabIndex = 3;
			lstTags.SelectedIndexChanged += lstTags_SelectedIndexChanged;
			// 
			// btnProjectSelect
			// 
			btnProjectSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnProjectSelect.Location = new System.Drawing.Point(359, 4);
			btnProjectSelect.Name = "btnProjectSelect";
			btnProjectSelect.Size = new System.Drawing.Size(40, 22);
			btnProjectSelect.TabIndex = 2;
			btnProjectSelect.Text = "参照";
			btnProjectSelect.UseVisualStyleBackColor = true;
			btnProjectSelect.Click += btnProjectSelect_Click;
			// 
			// txtProject
			// 
			txtProject.AutoSize = true;
			txtProject.Location = new System.Drawing.Point(80, 9);
			txtProject.Name = "txtProject";
			txtProject.Size = new System.Drawing.Size(24, 12);
			txtProject.TabIndex = 1;
			txtProject.Text = "proj";
			// 
			// txtTag
			// 
			txtTag.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			txtTag.BorderStyle = BorderStyle.FixedSingle;
			txtTag.Location = new System.Drawing.Point(77, 221);
			txtTag.Name = "txtTag";
			txtTag.Size = new System.Drawing.Size(321, 19);
			txtTag.TabIndex = 5;
			// 
			// lblTag
			// 
			lblTag.AutoSize = true;
			lblTag.Location = new System.Drawing.Point(12, 37);
			lblTag.Name = "lblTag";
			lblTag.Size = new System.Drawing.Size(59, 12);
			lblTag.TabIndex = 4;
			lblTag.Text = "器具番号：";
			// 
			// FormReferTabFromProject
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(411, 275);
			Controls.Add(txtTag);
			Controls.Add(lblTag);
			Controls.Add(txtProject);
			Controls.Add(btnProjectSelect);
			Controls.Add(lstTags);
			Controls.Add(lblProject);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Name = "FormReferTabFromProject";
			Text = "機器番号参照";
			FormClosing += Form_FormClosing;
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion

		/// <summary>
		/// Warning shown when OK is pressed with an empty tag.
		/// </summary>
		protected static readonly string MB_MESSAGE_01 = "器具番号が設定されていません。";
		#endregion

	}
}
