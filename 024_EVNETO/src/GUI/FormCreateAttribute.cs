/*
 * Maintains attribute definitions in the M_Attribute table of the master database at
 * SystemManager.Instance.MasterDBPath, using two tabs. A base attribute is a pair of rows with one
 * BaseID: a "Tag" row and a "Prompt" row, whose Info_1 to Info_50 columns hold the tag and prompt
 * at each position. Project and page settings are further rows with the same BaseID, whose Info_n
 * column is non-empty where that position is switched on. On load, the left grid of usrCtrlBase is
 * filled from the attributes passed in, and both base combo boxes are bound to the Tag rows.
 * Choosing a base fills the right grid or rebuilds gridProject, and the register buttons write the
 * edited grids back; each handler opens its own connection.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.GUI.Control;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static EVNETO.Common.SQLite.SQLCreater;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    public partial class FormCreateAttribute : FormBase
    {
        /// <summary>
        /// Attributes handed in by the caller. They stay null with the parameterless constructor,
        /// and then the load handler adds nothing to usrCtrlBase.gridFrom.
        /// </summary>
        private readonly Dictionary<string, AttributeField> _existAttribute;

        public FormCreateAttribute()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dictionary is kept as given and is only read in FormCreateAtt_Load.
        /// </summary>
        public FormCreateAttribute(Dictionary<string, AttributeField> existAttribute)
        {
            InitializeComponent();
            _existAttribute = existAttribute;
        }

        /// <summary>
        /// Maps a Category value stored in M_Attribute to the label shown in cmbCategory. The keys
        /// also become the prefix of gridProject headers, and btnDelete_Click looks up the parsed
        /// prefix here, so a prefix that is not one of these two keys throws inside that handler's
        /// try.
        /// </summary>
        private readonly Dictionary<string, string> categoryMap = new Dictionary<string, string>() {
            {"PROJECT", "プロジェクト設定"},
            {"PAGE", "ページ設定"}
        };
        #region UI event
        /// <summary>
        /// Runs once when the form loads: fills the source grid, binds the base lists and binds the
        /// category list.
        /// </summary>
        private void FormCreateAtt_Load(object sender, EventArgs e)
        {
            if (_existAttribute != null)
            {
                foreach (AttributeField atf in _existAttribute.Values)
                {
                    // Fields whose tag starts with IJPROJ_ or IJPAGE_ are left out; every other
                    // field becomes a (tag, prompt) row.
                    if (!atf.Tag.StartsWith("IJPROJ_") && !atf.Tag.StartsWith("IJPAGE_"))
                        usrCtrlBase.gridFrom.Rows.Add(atf.Tag, atf.Prompt);
                }
            }

            // マスタ情報取得
            using (var ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
            {
                // Only Tag rows are listed, with InfoID as the bound value. Rows inserted by
                // btnRegistBase_Click get the same number as InfoID and BaseID, which is why the
                // handlers filter on BaseID with this value.
                var dt = ddb.Execute("SELECT InfoName, InfoID FROM M_Attribute WHERE Category = 'Tag';");
                // Each combo box gets its own BindingSource over the same table, so the two boxes
                // keep independent selections instead of following one shared position.
                cmbBaseName.DataSource = new BindingSource(dt, null);
                cmbBaseNameP.DataSource = new BindingSource(dt, null);
            }

            // ValueMember and DisplayMember are set before DataSource, so SelectedValue is the
            // dictionary key ("PROJECT" or "PAGE") and the shown text is the Japanese label.
            cmbCategory.ValueMember = "Key";
            cmbCategory.DisplayMember = "Value";
            cmbCategory.DataSource = new BindingSource(categoryMap, null);
        }

        /// <summary>
        /// Loads the tag and prompt pairs of the base chosen in cmbBaseName into
        /// usrCtrlBase.gridTo.
        /// </summary>
        private void cmbBaseName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 選択しているベース属性のDB情報取得
                DataTable dt = null;
                using (DBConnection ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    // Reads every row with the selected BaseID; InfoFields(50) supplies the Info
                    // column list that the loop below reads as Info_1 to Info_50.
                    var strSql = "SELECT InfoID, InfoName, Category, " + SQLCreater.InfoFields(50) + " FROM M_Attribute WHERE BaseID = " + cmbBaseName.SelectedValue?.ToString();

                    dt = ddb.Execute(strSql);
                }

                if (dt == null)
                    return;

                // データをベース属性欄に投入
                DataRow dr = null, prompt = null;
                // Only the Tag and Prompt rows are kept. Project and page rows are ignored, and if
                // a category occurs twice, the last row read wins.
                foreach (DataRow r in dt.Rows)
                {
                    switch (r["Category"].ToString())
                    {
                        case "Tag":
                            dr = r;
                            break;
                        case "Prompt":
                            prompt = r;
                            break;
                    }
                }
                // The grid is cleared even when the pair is incomplete, so a base lacking its Tag
                // or Prompt row shows an empty list.
                usrCtrlBase.gridTo.Rows.Clear();
                if (dr != null && prompt != null)
                {
                    // Positions are read in order and stop at the first empty tag. For example,
                    // tags in Info_1 to Info_3 with Info_4 empty give three rows, even if later
                    // columns hold values. A database NULL arrives as DBNull, whose ToString is
                    // empty, so the IsNullOrEmpty test is what ends the loop on it.
                    for (int i = 1; i <= 50; i++)
                    {
                        if (dr["Info_" + i.ToString()] == null || prompt["Info_" + i.ToString()] == null || string.IsNullOrEmpty(dr["Info_" + i.ToString()].ToString()))
                            break;

                        usrCtrlBase.gridTo.Rows.Add(dr["Info_" + i.ToString()].ToString(), prompt["Info_" + i.ToString()].ToString());
                    }
                }

                // The exchange control revalidates, and then both grids are resized to their new
                // content.
                usrCtrlBase.ValidateDataGrid();
                usrCtrlBase.gridFrom.AutoResizeColumns();
                usrCtrlBase.gridFrom.AutoResizeRows();
                usrCtrlBase.gridTo.AutoResizeColumns();
                usrCtrlBase.gridTo.AutoResizeRows();
            }
            catch (Exception exception)
            {
                // Failures are only written to the console, so the grid may be left partly filled
                // without a message.
                System.Console.WriteLine(exception);
            }
        }

        /// <summary>
        /// Saves the rows of gridTo as the base named in txtBaseName. It updates the Tag and Prompt
        /// rows of an existing base with that name, or inserts a new pair.
        /// </summary>
        private void btnRegistBase_Click(object sender, EventArgs e)
        {
            try
            {
                // 行が入力されているか
                if (string.IsNullOrEmpty(txtBaseName.Text))
                {
                    Message.Error("基本属性名称を入力してください。");
                    return;
                }
                // The checks treat the last grid row as the empty entry row, so RowCount - 1 is
                // the number of real rows. A single row with an empty first cell means nothing was
                // entered.
                if (usrCtrlBase.gridTo.RowCount == 1 && usrCtrlBase.gridTo[0, 0].Value == null)
                {
                    Message.Error("登録する属性を入力してください。");
                    return;
                }

                // 空行ないか
                if (usrCtrlBase.gridTo.RowCount > 51)
                {
                    // The limit of 50 matches the Info_1 to Info_50 columns. RowCount 52 means 51
                    // real rows and is reported as 入力行数=51.
                    Message.ErrorFormat(string.Format("登録可能属性行数は50行です。\n入力行数={0}", usrCtrlBase.gridTo.RowCount - 1));
                    return;
                }
                // Every real row needs both a tag in column 0 and a prompt in column 1; the first
                // empty cell found stops the save with a message.
                for (int ix = 0; ix < usrCtrlBase.gridTo.RowCount - 1; ix++)
                {
                    if (usrCtrlBase.gridTo[0, ix].Value == null || string.IsNullOrEmpty(usrCtrlBase.gridTo[0, ix].Value.ToString()))
                    {
                        Message.Error("属性が空欄の行があります。\n行を削除するか、属性を入力してください。");
                        return;
                    }
                    if (usrCtrlBase.gridTo[1, ix].Value == null || string.IsNullOrEmpty(usrCtrlBase.gridTo[1, ix].Value.ToString()))
                    {
                        Message.Error("属性名が空欄の行があります。\n行を削除するか、属性名を入力してください。");
                        return;
                    }
                }

                // 行数以上か
                if (usrCtrlBase.gridTo.RowCount > 51)
                {
                    Message.ErrorFormat(string.Format("登録可能属性行数は50行です。\n入力行数={0}", usrCtrlBase.gridTo.RowCount - 1));
                    return;
                }

                // 表示行数分新規・更新処理発行
                using (var ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    // 基本属性リストに登録済みか
                    var existsMasterData = ddb.Execute($"SELECT InfoName FROM M_Attribute WHERE InfoName = '{StringUtils.EscapeSql(txtBaseName.Text)}' AND Category = 'Tag';");
                    // ary holds the fragments for the Tag row and ary2 for the Prompt row. All 50
                    // entries are filled, so positions after the entered rows are written as empty
                    // rather than left with their old values.
                    var ary = new string[50];
                    var ary2 = new string[50];
                    // A null cell becomes an empty string; any other value goes through
                    // StringUtils.EscapeSql before it is placed in quotes.
                    Func<object, string> sanitize = (object obj) => obj == null ? string.Empty : StringUtils.EscapeSql(obj.ToString());

                    string masterStrSql;
                    string masterStrSql2;
                    // A Tag row that already has this InfoName means overwriting. Nothing is
                    // written unless the user answers Yes.
                    if (existsMasterData.Rows.Count > 0)
                    {
                        if (MessageBox.Show("基本属性を上書きしてよろしいですか？", "確認", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            return;
                        }

                        for (int i = 0; i < usrCtrlBase.gridTo.RowCount - 1; i++)
                        {
                            // Row i becomes column Info_(i+1). For example, row 0 with tag "A"
                            // gives Info_1='A'.
                            ary[i] = $"Info_{i + 1}='{sanitize(usrCtrlBase.gridTo.Rows[i].Cells[0].Value)}'";
                            ary2[i] = $"Info_{i + 1}='{sanitize(usrCtrlBase.gridTo.Rows[i].Cells[1].Value)}'";
                        }
                        // With three real rows (RowCount 4), this sets Info_4 to Info_50 to ''.
                        for (int ix = usrCtrlBase.gridTo.RowCount - 1; ix < 50; ix++)
                        {
                            ary[ix] = $"Info_{ix + 1}=''";
                            ary2[ix] = $"Info_{ix + 1}=''";
                        }
                        // The BaseID comes from the first matching Tag row. Both UPDATEs target
                        // it, so the Tag and Prompt rows stay aligned position by position.
                        var exists_baseID = ddb.Execute($"SELECT BaseID FROM M_Attribute WHERE InfoName = '{StringUtils.EscapeSql(txtBaseName.Text)}' AND Category = 'Tag';").Rows[0][0];
                        masterStrSql = $"UPDATE M_Attribute SET {string.Join(",", ary)} WHERE BaseID={exists_baseID} AND Category='Tag';";
                        masterStrSql2 = $"UPDATE M_Attribute SET {string.Join(",", ary2)} WHERE BaseID={exists_baseID} AND Category='Prompt';";
                    }
                    else
                    {

                        // For an insert the fragments are bare quoted values, in the same Info
                        // order as InfoFields(50).
                        for (int ix = 0; ix < usrCtrlBase.gridTo.RowCount - 1; ix++)
                        {
                            ary[ix] = $"'{sanitize(usrCtrlBase.gridTo.Rows[ix].Cells[0].Value)}'";
                            ary2[ix] = $"'{sanitize(usrCtrlBase.gridTo.Rows[ix].Cells[1].Value)}'";
                        }
                        for (int ix = usrCtrlBase.gridTo.RowCount - 1; ix < 50; ix++)
                        {
                            ary[ix] = "''";
                            ary2[ix] = "''";
                        }

                        // The new id is 1 on an empty table, otherwise MAX(InfoID) + 1. The same
                        // value serves as InfoID and BaseID for both new rows.
                        var count = ddb.Execute($"SELECT Count(*) as count FROM M_Attribute;").Rows[0][0];
                        long newId = 1;
                        if ((long)count > 0)
                        {
                            newId = (long)ddb.Execute($"SELECT MAX(InfoID) FROM M_Attribute;").Rows[0][0] + 1;
                        }
                        // The column list (InfoID, BaseID, Category, InfoName, then 50 Info
                        // columns) must stay in the same order as the value list.
                        masterStrSql = $"INSERT INTO M_Attribute (InfoID, BaseID, Category, InfoName, {InfoFields(50)} ) VALUES ( {newId}, {newId}, 'Tag', '{StringUtils.EscapeSql(txtBaseName.Text)}', {string.Join(",", ary)} );";
                        masterStrSql2 = $"INSERT INTO M_Attribute (InfoID, BaseID, Category, InfoName, {InfoFields(50)} ) VALUES ( {newId}, {newId}, 'Prompt', '{StringUtils.EscapeSql(txtBaseName.Text)}', {string.Join(",", ary2)} );";
                    }

                    // Both statements are logged before they run. The Tag statement runs first and
                    // the Prompt statement second.
                    EVNETOApp.SystemManager.Instance.LOGGER.Info(masterStrSql);
                    EVNETOApp.SystemManager.Instance.LOGGER.Info(masterStrSql2);
                    ddb.Execute(masterStrSql);
                    ddb.Execute(masterStrSql2);

                    // Both base lists are rebound so that a newly inserted base appears.
                    var dt = ddb.Execute($"SELECT InfoName, InfoID FROM M_Attribute WHERE Category = 'Tag';");
                    cmbBaseName.DataSource = new BindingSource(dt, null);
                    cmbBaseNameP.DataSource = new BindingSource(dt, null);

                    // On a DropDownList box, setting Text selects the item shown with that text,
                    // so the list moves to the base just saved.
                    cmbBaseName.Text = txtBaseName.Text;
                }
            }
            catch (Exception ex)
            {
                Message.ErrorFormat("登録に失敗しました。\n{0}", ex.Message);
            }
        }

        /// <summary>
        /// Deletes every row with the selected BaseID: the Tag and Prompt rows and every project or
        /// page setting made from that base, as the confirmation text warns.
        /// </summary>
        private void btnDeleteBase_Click(object sender, EventArgs e)
        {
            // With nothing selected, for example when the list is empty, there is nothing to
            // delete.
            if (cmbBaseName.SelectedValue == null)
                return;

            try
            {
                var str = $"{cmbBaseName.Text}から生成されたプロジェクト設定/ページ設定がある場合、削除されます。\nよろしいですか？";
                if (MessageBox.Show(this, str, "確認", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;

                //SQLiteデータベース処理
                using (var ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    var strSql = "DELETE FROM M_Attribute WHERE BaseID = " + cmbBaseName.SelectedValue?.ToString();
                    ddb.Execute(strSql);

                    // The lists are rebound so the deleted base disappears from both boxes.
                    var dt = ddb.Execute($"SELECT InfoName, InfoID FROM M_Attribute WHERE Category = 'Tag';");
                    cmbBaseName.DataSource = new BindingSource(dt, null);
                    cmbBaseNameP.DataSource = new BindingSource(dt, null);
                }
            }
            catch (Exception ex)
            {
                Message.ErrorFormat("削除に失敗しました。\n{0}", ex.Message);
            }
        }

        /// <summary>
        /// Adds an unsaved checkbox column to gridProject for the chosen category and the name in
        /// txtName. Nothing is written to the database until btnRegist_Click.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                using (var ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    //指定されたIDを探す
                    var result = ddb.Execute($"SELECT InfoName FROM M_Attribute WHERE InfoName = '{StringUtils.EscapeSql(txtName.Text)}' AND BaseID = {cmbBaseNameP.SelectedValue?.ToString()} AND Category = '{cmbCategory.SelectedValue?.ToString()}';");
                    // A saved row with the same name, base and category stops the add.
                    if (result.Rows.Count > 0)
                    {
                        MessageBox.Show($"{cmbCategory.Text}-{txtName.Text}は既に登録されています。", "Information", MessageBoxButtons.OK);
                        return;
                    }
                }

                // The header is the category key followed by the name in 【】, for example
                // "PAGE【A】". btnDelete_Click and btnRegist_Click parse category and name back out
                // of this text, so the format must stay the same in all three places.
                string HeaderText = $"{cmbCategory.SelectedValue}【{txtName.Text}】";

                DataGridViewCheckBoxColumnWithCheckBoxHeaderCell clm = new DataGridViewCheckBoxColumnWithCheckBoxHeaderCell
                {
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    HeaderText = HeaderText,
                    Name = "Clm" + gridProject.Columns.Count.ToString()
                };
                // The column name uses the column count before the add, for example Clm3 when
                // three columns exist.
                gridProject.Columns.Add(clm);
            }
            catch (Exception ex)
            {
                Message.Error(ex);
            }
        }

        /// <summary>
        /// Deletes the setting whose column holds the first selected cell, first from the database
        /// and then from the grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //データ削除
            try
            {
                // With no selected cell this index access throws, and the catch shows the error.
                var idx = gridProject.SelectedCells[0].ColumnIndex;
                var HeaderText = gridProject.Columns[idx].HeaderText;
                // The prompt column is not a setting and cannot be deleted.
                if (HeaderText == "基本属性")
                {
                    MessageBox.Show("削除したい設定を選択後、削除をクリックしてください。\n", "Information", MessageBoxButtons.OK);
                    return;
                }

                // "PAGE【A】" gives Category "PAGE" and Name "A". A header without 【 makes IndexOf
                // return -1, and Substring then throws.
                string Category = HeaderText.Substring(0, HeaderText.IndexOf("【"));
                string Name = HeaderText.Substring(HeaderText.IndexOf("【") + 1);
                Name = Name.Replace("】", "");
                // categoryMap turns the parsed key back into its label for the question.
                if (System.Windows.Forms.MessageBox.Show($"{categoryMap[Category]}-{Name}を削除します。\nよろしいですか？", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }

                // 属性情報更新
                using (DBConnection ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    // Only the row matching this base, category and name is removed.
                    var strSql = "DELETE FROM M_Attribute WHERE BaseID = " + cmbBaseNameP.SelectedValue?.ToString() + " AND Category = '" + Category + "' AND InfoName = '" + StringUtils.EscapeSql(Name) + "';";
                    ddb.Execute(strSql);
                }

                // The column is removed only after the DELETE has run without throwing.
                gridProject.Columns.RemoveAt(idx);
            }
            catch (Exception ex)
            {
                Message.Error(ex);
            }
        }

        /// <summary>
        /// Writes every setting column of gridProject back to M_Attribute for the base selected in
        /// cmbBaseNameP, then rebuilds the grid from the database.
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            try
            {
                //データチェック
                if (gridProject.ColumnCount == 1)
                {
                    // A single column means only the prompt column exists, so there is no setting
                    // to save.
                    Message.Error("登録する属性を入力してください。");
                    return;
                }

                //SQLiteデータベースUPDATE処理 データ更新
                using (var ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    // Columns are told apart by header text; the column titled 基本属性 is the prompt
                    // column and is skipped.
                    foreach (DataGridViewColumn clm in gridProject.Columns)
                    {
                        if (!clm.HeaderText.Equals("基本属性"))
                        {
                            string Category = clm.HeaderText.Substring(0, clm.HeaderText.IndexOf("【"));
                            string Name = clm.HeaderText.Substring(clm.HeaderText.IndexOf("【") + 1);
                            Name = Name.Replace("】", "");

                            //指定されたIDを探す
                            string strSql = "";
                            // A saved row with this name, base and category decides between UPDATE
                            // and INSERT.
                            var result = ddb.Execute($"SELECT InfoName FROM M_Attribute WHERE InfoName = '{StringUtils.EscapeSql(Name)}' AND BaseID = {cmbBaseNameP.SelectedValue?.ToString()} AND Category = '{Category}';");
                            if (result.Rows.Count > 0)
                            {
                                //Updateの場合
                                var checkStat = new string[gridProject.RowCount];
                                // Grid row i maps to Info_(i+1). When IsCheckOn reports the box as
                                // on, the row's column-0 prompt from GetCell is stored; otherwise
                                // '' is stored, which ReloadProject reads back as unchecked. Info
                                // columns beyond RowCount are not touched.
                                for (int i = 0; i < gridProject.RowCount; i++)
                                {
                                    //on
                                    if (IsCheckOn(gridProject.Rows[i], clm.Index))
                                    {

                                        checkStat[i] = "Info_" + (i + 1) + "='" + StringUtils.EscapeSql(GetCell(gridProject.Rows[i], 0)) + "'";
                                    }
                                    else
                                    {

                                        checkStat[i] = "Info_" + (i + 1) + "=''";
                                    }
                                }

                                strSql = string.Format("UPDATE M_Attribute SET {0} WHERE BaseID = {1} AND Category = '{2}' AND InfoName = '{3}';",
                                    string.Join(",", checkStat), cmbBaseNameP.SelectedValue, Category, StringUtils.EscapeSql(Name));
                            }
                            else
                            {
                                //新規の場合
                                var id = (long)ddb.Execute("SELECT MAX(InfoID) FROM M_Attribute;").Rows[0][0] + 1;
                                // Same mapping as the update branch, but as bare values in row
                                // order.
                                var checkStat = new string[gridProject.RowCount];
                                for (int i = 0; i < gridProject.RowCount; i++)
                                {
                                    if (IsCheckOn(gridProject.Rows[i], clm.Index))
                                    {
                                        checkStat[i] = "'" + StringUtils.EscapeSql(GetCell(gridProject.Rows[i], 0)) + "'";
                                    }
                                    else
                                    {
                                        checkStat[i] = "''";
                                    }
                                }

                                // The INSERT lists InfoFields(gridProject.RowCount). For example,
                                // 12 rows fill Info_1 to Info_12 and leave the remaining columns
                                // to the table's defaults.
                                strSql = string.Format("INSERT INTO M_Attribute ({0}, {1}, Category, InfoName, {2} ) VALUES ( {3}, {4}, '{5}', '{6}', {7} );",
                                                        "InfoID", "BaseID", SQLCreater.InfoFields(gridProject.RowCount), id,
                                                        cmbBaseNameP.SelectedValue, Category, StringUtils.EscapeSql(Name), string.Join(",", checkStat));
                            }
                            ddb.Execute(strSql);
                        }
                    }
                }

                // Rebuilding reads back exactly what was stored.
                ReloadProject();

            }
            catch (Exception ex)
            {
                Message.Error(ex);
            }
        }

        /// <summary>
        /// Changing the base throws away any columns added but not registered, because
        /// ReloadProject clears the grid.
        /// </summary>
        private void cmbBaseNameP_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadProject();
        }

        /// <summary>
        /// Rebuilds gridProject for the base in cmbBaseNameP: a gray prompt column followed by one
        /// checkbox column per project or page setting row.
        /// </summary>
        private void ReloadProject()
        {
            if (cmbBaseNameP.SelectedValue == null)
                return;

            try
            {
                // The name box, rows and columns are all cleared before the grid is rebuilt.
                txtName.Text = "";
                gridProject.Rows.Clear();
                gridProject.Columns.Clear();

                // 属性情報更新
                using (DBConnection ddb = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    var strSql = "SELECT InfoID, InfoName, Category, " + SQLCreater.InfoFields(50) + " FROM M_Attribute WHERE BaseID = " + cmbBaseNameP.SelectedValue?.ToString();

                    var dt = ddb.Execute(strSql);

                    DataRow pdr = null;
                    var list = new List<DataRow>();
                    // The Tag row is ignored and the Prompt row supplies the row labels. Every
                    // other category becomes a setting column, in the order the query returns it.
                    foreach (DataRow r in dt.Rows)
                    {
                        switch (r["Category"].ToString())
                        {
                            case "Tag":
                                break;
                            case "Prompt":
                                pdr = r;
                                break;
                            default:
                                list.Add(r);
                                break;
                        }
                    }

                    // カラムの作成
                    gridProject.Columns.Add(NotSortColumn("基本属性", "ClmBase", true));
                    // Headers use the same Category【InfoName】 format as btnNew_Click, and columns
                    // are named Clm0, Clm1 and so on.
                    for (int i = 0; i < list.Count; i++)
                    {
                        string HeaderText = $"{list[i]["Category"]}【{list[i]["InfoName"]}】";

                        DataGridViewCheckBoxColumnWithCheckBoxHeaderCell clm = new DataGridViewCheckBoxColumnWithCheckBoxHeaderCell()
                        {
                            SortMode = DataGridViewColumnSortMode.NotSortable,
                            HeaderText = HeaderText,
                            Name = "Clm" + i.ToString()
                        };
                        gridProject.Columns.Add(clm);
                    }

                    // 行の作成
                    for (int i = 1; i <= 50; i++)
                    {
                        // Rows follow the Prompt positions until the first empty prompt. For
                        // example, prompts in Info_1 and Info_2 and a setting with Info_1 'x' and
                        // Info_2 '' give the rows ["p1", true] and ["p2", false].
                        var info = "Info_" + i.ToString();
                        if (pdr[info] == null || string.IsNullOrEmpty(pdr[info].ToString()))
                            break;

                        var rec = new List<object> { pdr[info] };
                        foreach (var val in list.Select(t => t[info]))
                        {
                            // A database NULL arrives as DBNull rather than null, so it reaches
                            // the IsNullOrEmpty branch through its empty ToString. Both branches
                            // give an unchecked box.
                            if (val == null)
                            {
                                rec.Add(false);
                            }
                            else if (string.IsNullOrEmpty(val.ToString()))
                            {
                                rec.Add(false);
                            }
                            else
                            {
                                rec.Add(true);
                            }
                        }
                        // The values line up with the columns: the prompt first, then one flag per
                        // setting in list order.
                        gridProject.Rows.Add(rec.ToArray());
                    }

                    // カラム自動リサイズ
                    gridProject.RescaleColumnsDPI();
                    // カラムヘッダサイズ自動リサイズ
                    gridProject.AutoResizeColumnHeadersHeightExt();
                }

            }
            catch (Exception ex)
            {
                // Failures here, including a base that has no Prompt row, end up in this message
                // and leave the grid as far as it got.
                Message.Error(ex);
            }
        }

        /// <summary>
        /// ソートさせないカラム返却.
        /// </summary>
        /// <param name="headerText"></param>
        /// <param name="clmName"></param>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        private DataGridViewColumn NotSortColumn(string headerText, string clmName, bool readOnly = false)
        {
            DataGridViewColumn clm = new DataGridViewTextBoxColumn
            {
                SortMode = DataGridViewColumnSortMode.NotSortable,
                HeaderText = headerText,
                Name = clmName
            };
            // readOnly only changes the colours to gray, with black text when selected. It does
            // not set the column's ReadOnly property.
            if (readOnly)
            {
                clm.DefaultCellStyle.BackColor = System.Drawing.Color.Gray;
                clm.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
                clm.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            }
            return clm;
        }
        #endregion
    }
}
