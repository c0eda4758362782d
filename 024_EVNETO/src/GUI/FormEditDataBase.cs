/*
 * A grid editor for four master tables in the SQLite database opened by the constructor. Each
 * button-style radio button holds a table name in its Tag. Checking one loads that whole table
 * into _table, binds it to the grid through a BindingSource, and records the button in
 * _currentRdb. Cell edits and added or removed rows enable btnRegist only while _table has pending
 * changes, and btnRegist writes _table back through _masterDB.Update. Switching tables with
 * pending changes asks before discarding them. The connection is released when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
    /// <summary>
    /// マスター編集画面の処理
    /// </summary>
    public class FormEditDataBase : FormBase
    {
        #region メンバ変数

        /// <summary>
        /// Created in the constructor from SystemManager.Instance.MasterDBPath and disconnected in
        /// FormClosed.
        /// </summary>
        private readonly DBConnectionAdapter _masterDB;     // マスターDB操作クラス
        /// <summary>
        /// Replaced on every table load; btnRegist_Click passes this same instance to Update, so it
        /// is always the table currently bound to the grid.
        /// </summary>
        private DataTable _table = new DataTable();         // グリッドとマスタテーブルの間のデータ保持領域
        /// <summary>
        /// Set only when column 0 changes while the drawing-kind table is shown, and cleared after
        /// a successful Update.
        /// </summary>
        private bool _kindIdChanged;                        // 図面種別KindIDに手を入れたかどうか保持フラグ
        /// <summary>
        /// Null until the first table load; used to re-check the previous button when the user
        /// refuses to switch.
        /// </summary>
        private RadioButton _currentRdb;                    // グリッドに表示中のテーブルのボタン

        private IContainer components;
        private Button btnCancel;
        private Button btnRegist;
        private DataGridView gridDatabase;
        private RadioButton rdbStandard;
        private RadioButton rdbFamily;
        private RadioButton rdbDrawKind;
        private RadioButton rdbComment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しくインスタンスをインスタンスを初期化します
        /// </summary>
        public FormEditDataBase()
        {
            InitializeComponent();
            _masterDB = new DBConnectionAdapter(SystemManager.Instance.MasterDBPath);
        }

        #endregion

        #region コントロールが発生するイベント 及び そのイベントから呼び出されるメソッド

        private void FormEditDataBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_masterDB != null)
            {
                _masterDB.Disconnect();
            }

            Close();
        }

        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            var rdb = (RadioButton)sender;
            // A switch raises CheckedChanged for both the button losing its check and the one
            // gaining it; only the newly checked button continues.
            if (!rdb.Checked)
            {
                return;
            }

            try
            {
                // btnRegist.Enabled serves as the unsaved-changes flag, because
                // SetRegistButtonEnable keeps it equal to whether _table has changes.
                if (btnRegist.Enabled && MessageBox.Show("登録が未実行です。\n編集がキャンセルされますが、よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    if (_currentRdb != null)
                    {
                        // Unhooking the handler while re-checking prevents this method from
                        // running again for the previous button and asking the question twice.
                        _currentRdb.CheckedChanged -= rdb_CheckedChanged;
                        _currentRdb.Checked = true;
                        _currentRdb.CheckedChanged += rdb_CheckedChanged;
                    }
                    return;
                }

                // The designer sets each Tag, for example "M_FamilyList", and that text becomes
                // the table name in the query.
                var searchTable = rdb.Tag.ToString();

                SystemManager.Instance.LOGGER.Info($"---{searchTable}読込---");
                // Assigning a new table here drops any unsaved edits made to the previous one.
                _table = _masterDB.Execute("SELECT * FROM " + searchTable);

                var bindingSource = new BindingSource { DataSource = _table };
                gridDatabase.DataSource = bindingSource;
                _currentRdb = rdb;
                FilterAppend(gridDatabase, null);

                // A freshly loaded table has no pending changes, so registering starts disabled.
                this.btnRegist.Enabled = false;

                // About # https://stackoverflow.com/questions/4618164/datagridview-how-to-resize-columns-to-fit-the-entire-grid-and-all-of-the-cells/12012373#12012373

                gridDatabase.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // Setting Fill and then None spreads the columns across the grid width once and
                // then leaves the widths fixed, so the user can resize them.
                gridDatabase.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            }
            catch (Exception ex)
            {
                Message.ErrorFormat("画面の初期化に失敗しました。\n{0}", ex.Message);
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        private void btnRegist_Click(object sender, EventArgs e)
        {
            SystemManager.Instance.LOGGER.Info("---更新開始---");

            // 図面種別ならKindID変更時に警告アリ
            if (_kindIdChanged && MessageBox.Show("KindIDは自動採番されます。\n更新を続行しますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                return;
            }

            try
            {
                // If Update throws, btnRegist stays enabled and _kindIdChanged stays set, so the
                // user can correct the data and register again.
                _masterDB.Update(_table);
                btnRegist.Enabled = false;
                _kindIdChanged = false;
            }
            catch (Exception ex)
            {
                Message.ErrorFormat("空欄がある状態では登録できません。\n");
                SystemManager.Instance.LOGGER.Error(ex);
            }

            SystemManager.Instance.LOGGER.Info("---更新終了---");

            // DBを再読み込みする
            if (rdbDrawKind.Checked)
            {
                // Only the drawing-kind table is reloaded, so the values stored on save are shown.
                // If Update failed, btnRegist is still enabled and the reload first asks whether
                // to discard the edits.
                rdb_CheckedChanged(rdbDrawKind, new EventArgs());
            }
        }

        private void gridDatabase_KeyDown(object sender, KeyEventArgs e)
        {
            //ctrl+Vのクリップボードペースト
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
            {
                // The identity function hands each row's values to CopyPaste unchanged, and the
                // rows go into _table.
                Func<object[], object[]> paste = values => values;
                CopyPaste(_table, paste, null);
            }
        }

        private void gridDatabase_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 of the drawing-kind table is the one whose edit triggers the warning on
            // register.
            if (rdbDrawKind.Checked && e.ColumnIndex == 0)
            {
                _kindIdChanged = true;
            }

            SetRegistButtonEnable();
        }

        private void SetRegistButtonEnable()
        {
            this.btnRegist.Enabled = true;

            var bindingSource = gridDatabase.DataSource as BindingSource;
            bindingSource?.EndEdit();

            // EndEdit first commits the cell being edited into _table so GetChanges can see it. A
            // value edited and then typed back to its original still leaves the row Modified, so
            // the button stays enabled.
            if (bindingSource?.DataSource is DataTable dt)
            {
                this.btnRegist.Enabled = dt.GetChanges() != null;
            }
        }

        private void gridDatabase_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            SetRegistButtonEnable();
        }

        private void gridDatabase_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            SetRegistButtonEnable();
        }

        private void gridDatabase_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // Empty text is accepted in any column, including integer columns.
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                return;
            }

            var strNewValue = e.FormattedValue.ToString();
            // Only columns typed as long are checked; text typed into any other column passes
            // without a check.
            if (gridDatabase.CurrentCell.ValueType.UnderlyingSystemType == typeof (long))
            {
                long n;
                if (long.TryParse(strNewValue, out n))
                {
                    return;
                }
            }
            else
            {
                return;
            }

            //エラーメッセージを表示し、編集モードを維持する
            Message.ErrorFormat("整数を入力してください。");
            // For input such as "12a", TryParse fails. The editor text is cleared, and e.Cancel
            // keeps the cell in edit mode until an integer or empty text is entered.
            gridDatabase.CurrentCell.InitializeEditingControl(e.RowIndex, string.Empty, gridDatabase.CurrentCell.Style);
            e.Cancel = true;
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so in practice only the base dispose
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.btnRegist = new Button();
            this.gridDatabase = new DataGridView();
            this.rdbStandard = new RadioButton();
            this.rdbFamily = new RadioButton();
            this.rdbDrawKind = new RadioButton();
            this.rdbComment = new RadioButton();
            ((ISupportInitialize)(this.gridDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(321, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(84, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnRegist
            // 
            this.btnRegist.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRegist.Enabled = false;
            this.btnRegist.Location = new Point(321, 325);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new Size(84, 28);
            this.btnRegist.TabIndex = 5;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new EventHandler(this.btnRegist_Click);
            // 
            // gridDatabase
            // 
            this.gridDatabase.AllowDrop = true;
            this.gridDatabase.AllowUserToResizeRows = false;
            this.gridDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridDatabase.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDatabase.Location = new Point(12, 12);
            this.gridDatabase.Name = "gridDatabase";
            this.gridDatabase.RowHeadersWidth = 20;
            this.gridDatabase.RowTemplate.Height = this.gridDatabase.Font.Height + 10;
            this.gridDatabase.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridDatabase.Size = new Size(303, 375);
            this.gridDatabase.TabIndex = 0;
            this.gridDatabase.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridDatabase_CellValidating);
            this.gridDatabase.CellValueChanged += new DataGridViewCellEventHandler(this.gridDatabase_CellValueChanged);
            this.gridDatabase.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gridDatabase_RowsAdded);
            this.gridDatabase.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.gridDatabase_RowsRemoved);
            this.gridDatabase.KeyDown += new KeyEventHandler(this.gridDatabase_KeyDown);
            // 
            // rdbStandard
            // 
            this.rdbStandard.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdbStandard.Appearance = Appearance.Button;
            this.rdbStandard.Location = new Point(321, 12);
            this.rdbStandard.Name = "rdbStandard";
            this.rdbStandard.Size = new Size(84, 28);
            this.rdbStandard.TabIndex = 1;
            this.rdbStandard.TabStop = true;
            this.rdbStandard.Tag = "M_StandardList";
            this.rdbStandard.Text = "グループ";
            this.rdbStandard.TextAlign = ContentAlignment.MiddleCenter;
            this.rdbStandard.UseVisualStyleBackColor = true;
            this.rdbStandard.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            // 
            // rdbFamily
            // 
            this.rdbFamily.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdbFamily.Appearance = Appearance.Button;
            this.rdbFamily.Location = new Point(321, 46);
            this.rdbFamily.Name = "rdbFamily";
            this.rdbFamily.Size = new Size(84, 28);
            this.rdbFamily.TabIndex = 2;
            this.rdbFamily.TabStop = true;
            this.rdbFamily.Tag = "M_FamilyList";
            this.rdbFamily.Text = "文字記号";
            this.rdbFamily.TextAlign = ContentAlignment.MiddleCenter;
            this.rdbFamily.UseVisualStyleBackColor = true;
            this.rdbFamily.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            // 
            // rdbDrawKind
            // 
            this.rdbDrawKind.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdbDrawKind.Appearance = Appearance.Button;
            this.rdbDrawKind.Location = new Point(321, 80);
            this.rdbDrawKind.Name = "rdbDrawKind";
            this.rdbDrawKind.Size = new Size(84, 28);
            this.rdbDrawKind.TabIndex = 3;
            this.rdbDrawKind.TabStop = true;
            this.rdbDrawKind.Tag = "M_DrawingKindList";
            this.rdbDrawKind.Text = "図面種別";
            this.rdbDrawKind.TextAlign = ContentAlignment.MiddleCenter;
            this.rdbDrawKind.UseVisualStyleBackColor = true;
            this.rdbDrawKind.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            // 
            // rdbComment
            // 
            this.rdbComment.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdbComment.Appearance = Appearance.Button;
            this.rdbComment.Location = new Point(321, 114);
            this.rdbComment.Name = "rdbComment";
            this.rdbComment.Size = new Size(84, 28);
            this.rdbComment.TabIndex = 4;
            this.rdbComment.TabStop = true;
            this.rdbComment.Tag = "M_CommentList";
            this.rdbComment.Text = "コメント";
            this.rdbComment.TextAlign = ContentAlignment.MiddleCenter;
            this.rdbComment.UseVisualStyleBackColor = true;
            this.rdbComment.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            // 
            // FormEditDataBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(417, 399);
            this.Controls.Add(this.rdbStandard);
            this.Controls.Add(this.rdbFamily);
            this.Controls.Add(this.rdbDrawKind);
            this.Controls.Add(this.rdbComment);
            this.Controls.Add(this.gridDatabase);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnCancel);
            this.MinimumSize = new Size(433, 262);
            this.Name = "FormEditDataBase";
            this.Text = "マスター";
            this.FormClosed += new FormClosedEventHandler(this.FormEditDataBase_FormClosed);
            ((ISupportInitialize)(this.gridDatabase)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
