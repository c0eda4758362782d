/*
 * A dialog for editing title block entries: the constructor loads the non-"属性" entries of the
 * given TitleBlockSetting into gridAttribute and fills cmbBaseName from the M_Attribute table of
 * the master database. Picking a base name loads the matching "属性" entries into gridBase. Each row
 * keeps its source TitleBlockInfo in Tag. Pressing 挿入 rebuilds Setting.InfoList from the rows of
 * both grids. Between those steps, header checkboxes and cell handlers keep each row's 挿入 and 表示
 * flags coupled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using EVNETO.Common.SQLite;
using EVNETO.ProjectObject;
using EVNETO.Common.Utility;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    public partial class FormCreateHyodairan : FormBase, IUseCheckboxAsCheckColumnHeader
    {

        #region プロパティ

        /// <summary>
        /// Read to fill both grids, then cleared and refilled by buttonInsert_Click, so the caller
        /// sees the edited list through the same object.
        /// </summary>
        public TitleBlockSetting Setting { get; set; }
        //文字スタイル一覧
        List<string> TextStyle { get; set; }
        /// <summary>
        /// Pairs each header checkbox with the check column it drives; only the two-argument
        /// constructor fills it, so it stays null after the parameterless one.
        /// </summary>
        public Dictionary<CheckBox, DataGridViewColumn> ColumnsMap { get; set; }

        #endregion

        #region 定数

        /// <summary>
        /// グリッドのカラム位置
        /// </summary>
        private enum GridIndex
        {
            /// <summary>
            /// These positions must match the column order set in InitializeComponent; both grids
            /// add their seven columns in the same order, so one enum indexes either grid.
            /// </summary>
            Insert = 0,
            Visible = 1,
            Type = 2,
            Tag = 3,
            Prompt = 4,
            Value = 5,
            TextStyle = 6

        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCreateHyodairan()
        {
            InitializeComponent();

            // Replaces the fixed height of 16 from the designer so that rows grow with the form
            // font.
            gridAttribute.RowTemplate.Height = this.Font.Height + 10;
            gridBase.RowTemplate.Height = this.Font.Height + 10;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCreateHyodairan(TitleBlockSetting ts,List<string> style)
        {
            InitializeComponent();

            gridAttribute.RowTemplate.Height = this.Font.Height + 10;
            gridBase.RowTemplate.Height = this.Font.Height + 10;

            /*チェックボックスに対応してるカラムのDictionary*/
            ColumnsMap = new Dictionary<CheckBox, DataGridViewColumn>()
            {
                {this.chkAllInsertAtt, this.gridAttribute.Columns[(int)GridIndex.Insert]},
                {this.chkAllVisAtt, this.gridAttribute.Columns[(int)GridIndex.Visible]},
                { this.chkAllInsertBase, this.gridBase.Columns[(int)GridIndex.Insert]},
                 { this.chkAllVisBase, this.gridBase.Columns[(int)GridIndex.Visible]}
            };

            // Both combo columns share the same list as their DataSource, and the style cells are
            // filled with values from it.
            TextStyle = style;
            ClmTextStyle.DataSource = TextStyle;
            ClmTextStyleBase.DataSource = TextStyle;

            //渡された設定値を保持
            Setting = ts;

            //属性グリッドを埋める
            foreach (TitleBlockInfo ti in Setting.InfoList)
            {
                // Entries typed "属性" are skipped here and shown only in gridBase, filtered by the
                // selected base name.
                if (ti.Type != "属性")
                {
                    int i = gridAttribute.Rows.Add(new object[]{
                    ti.IsInsert,
                    ti.IsDisplay,
                    ti.Type,
                    ti.Tag,
                    ti.Prompt,
                    ti.TextString,
                    DwgInfoUtils.GetMatchStyleName(style, ti.TextStyle)
                });
                    // The original entry is kept on the row so buttonInsert_Click can copy the
                    // fields that have no column, such as Position, Layer and Height.
                    gridAttribute.Rows[i].Tag = ti;
                }
            }

            //基本属性のドロップダウンリストを作成
            using (var conn = new DBConnection(SystemManager.Instance.MasterDBPath, true))
            {
                DataTable dt = conn.Execute("SELECT InfoName, BaseID FROM M_Attribute WHERE Category = 'Tag';");
                // Binding the table normally selects its first row, which raises
                // SelectedIndexChanged and fills gridBase before the dialog is shown.
                cmbBaseName.DataSource = new BindingSource(dt, null);
            }

            //デザイナー準備完了後、データロードのとき
            gridAttribute.RescaleColumnsDPI(0, 1);
            gridAttribute.FillColumns(0, 1);
            gridBase.RescaleColumnsDPI(0, 1);
            gridBase.FillColumns(0, 1);

            //ヘッダのチェックボックス位置調整
            UseCheckboxAsCheckColumnHeaderHelper.AlignCheckboxPosition(this, gridAttribute, 8);
            UseCheckboxAsCheckColumnHeaderHelper.AlignCheckboxPosition(this, gridBase, 8);

        }

        #endregion

        #region イベント

        /// <summary>
        /// 基本属性のドロップダウン値を変更したとき
        /// </summary>
        private void cmbBaseName_SelectedIndexChanged(object sender, EventArgs e)
        {
            //何も選んでないときはパス
            if (cmbBaseName.Text == "")
            {
                // With no selection, gridBase keeps whatever rows it already had.
                return;
            }

            //テーブルを掃除する
            gridBase.Rows.Clear();

            //基本属性のグリッドを埋める
            foreach (TitleBlockInfo ti in Setting.InfoList)
            {
                // Only entries whose Info equals the displayed base name are listed; switching
                // names clears the grid, discarding unsaved edits to the rows shown before.
                if (ti.Type == "属性" && ti.Info == cmbBaseName.Text)
                {
                    int i = gridBase.Rows.Add(new object[]{
                    ti.IsInsert,
                    ti.IsDisplay,
                    ti.Type,
                    ti.Tag,
                    ti.Prompt,
                    ti.TextString,
                    DwgInfoUtils.GetMatchStyleName(TextStyle, ti.TextStyle)
                });
                    gridBase.Rows[i].Tag = ti;
                }
            }
        }

        /// <summary>
        /// 挿入ボタンが押されたら、モデルに値をセットする
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            //モデルを更新する
            Setting.InfoList.Clear();
            // After the Clear above, InfoList ends up holding only the rows present in the two
            // grids at click time, in grid order, with attribute rows first and then base rows.
            Action<DataGridView> action = (grid) =>
            {
                foreach (DataGridViewRow r in grid.Rows)
                {
                    var source = r.Tag as TitleBlockInfo;

                    // Rows without a TitleBlockInfo tag are skipped.
                    if (source is not null)
                    {
                        Setting.InfoList.Add(new TitleBlockInfo()
                        {
                            Type = source.Type,
                            Tag = GetCell(r, (int)GridIndex.Tag),
                            Prompt = GetCell(r, (int)GridIndex.Prompt),
                            TextString = GetCell(r, (int)GridIndex.Value),
                            TextStyle = GetCell(r, (int)GridIndex.TextStyle),
                            IsDisplay = IsCheckOn(r, (int)GridIndex.Visible),
                            IsInsert = IsCheckOn(r, (int)GridIndex.Insert),
                            IsCreate = source.IsCreate,
                            Position = source.Position,
                            Layer = source.Layer,
                            Justify = source.Justify,
                            Height = source.Height
                        });
                    }

                }
            };

            action.Invoke(gridAttribute);
            action.Invoke(gridBase);
        }

        /// <summary>
        /// セルの編集を即座にコミット
        /// </summary>
        private void grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Check box cells only raise CellValueChanged once the edit is committed, so
            // committing on the first dirty change makes a single click update the linked column
            // at once.
            if (grid.IsCurrentCellDirty)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //ヘッダーがクリックされたら無視
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            try
            {
                var grid = (DataGridView)sender;
                var row = grid.Rows[e.RowIndex];

                // Toggling 挿入 copies its state to 表示, for example unchecking 挿入 also clears 表示.
                // Checking 表示 forces 挿入 on, while unchecking 表示 leaves 挿入 as it is.
                switch (e.ColumnIndex)
                {
                    case (int)GridIndex.Insert:
                        //挿入をクリック
                        this.SetCell(row, (int)GridIndex.Visible, this.IsCheckOn(row, (int)GridIndex.Insert));
                        break;

                    case (int)GridIndex.Visible:
                        //表示がクリックされたとき
                        if (IsCheckOn(row, (int)GridIndex.Visible))
                        {
                            //つられて挿入オンにする
                            SetCell(row, (int)GridIndex.Insert, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.Error();
            }
        }

        /// <summary>
        /// コンボボックスのときはF4を送ってくれる
        /// </summary>
        private void grid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            // Entering a combo box cell sends F4, which opens its drop-down without a second
            // click.
            if (grid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn != null)
            { 
                System.Windows.Forms.SendKeys.Send("{F4}");
            }
        }

        /// <summary>
        /// ヘッダの挿入チェックボックスを押したとき
        /// </summary>
        private void chkAllInsertAtt_CheckStateChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridAttribute.Rows)
            {
                this.SetCell(r, this.ClmInsert.Name, this.chkAllInsertAtt.Checked);
            }

            // Setting 表示 to match raises its CheckStateChanged only when the state changes, and
            // that handler then updates every row's 表示 cell as well.
            this.chkAllVisAtt.Checked = chkAllInsertAtt.Checked;
        }

        /// <summary>
        /// ヘッダの表示チェックボックスを押したとき
        /// </summary>
        private void chkAllVisAtt_CheckStateChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridAttribute.Rows)
            {
                this.SetCell(r, this.ClmVisible.Name, this.chkAllVisAtt.Checked);
            }

            // Only checking propagates, so clearing 表示 for all rows keeps the 挿入 state; the
            // matching guard stops the two handlers from calling each other endlessly.
            if (this.chkAllVisAtt.Checked)
            {
                chkAllInsertAtt.Checked = chkAllVisAtt.Checked;
            }
        }

        /// <summary>
        /// Same as chkAllInsertAtt_CheckStateChanged, but for gridBase and its header checkboxes.
        /// </summary>
        private void chkAllInsertBase_CheckStateChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridBase.Rows)
            {
                this.SetCell(r, this.ClmInsertBase.Name, this.chkAllInsertBase.Checked);
            }

            this.chkAllVisBase.Checked = chkAllInsertBase.Checked;
        }

        /// <summary>
        /// Same as chkAllVisAtt_CheckStateChanged, applied to gridBase; checking 表示 also checks 挿入,
        /// and unchecking leaves 挿入 unchanged.
        /// </summary>
        private void chkAllVisBase_CheckStateChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridBase.Rows)
            {
                this.SetCell(r, this.ClmVisibleBase.Name, this.chkAllVisBase.Checked);
            }

            if (this.chkAllVisBase.Checked)
            {
                chkAllInsertBase.Checked = chkAllVisBase.Checked;
            }
        }
        #endregion イベント






    }

}
