/*
 * Static helpers for Windows Forms grids and trees. They sort cells that mix text and numbers,
 * paste from the clipboard into a DataGridView's selected cells and erase them, cancel edits that
 * the bound DataTable column cannot hold, build and look up TreeView nodes by path text, and save
 * and restore column visibility as a JSON file. Paste works out its start cell and the selection's
 * span with GetSelectedRowCount, GetSelectedColumnCount and GetColumnByDisplayIndex, and turns
 * each field into a cell value through ParseCellValue. The tree helpers share one path scheme:
 * CreateNodeByPath keys each node by its text, GetNodePath rebuilds that text from the node's
 * parents, and FindNodeByPath compares the two over GetAllNodes.
 */
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace EVNETO.Common.Utility
{
    public static class ControlUtility
    {
        /// <summary>
        /// Windows shell string comparison that compares runs of digits by their numeric value, so
        /// "item2" sorts before "item10"; NaturalSortCompare uses it.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(String psz1, String psz2);

        /// <summary>
        /// 数字と文字列が混在する文字列の数値部分を対象にした文字列比較
        /// 但し、文字が入った文字列同士なら Strings.StrCmp している
        /// </summary>
        /// <param name="lhs"></param>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public static int? NumericStringComparison(object lhs, object rhs)
        {
            // Returns null when this method cannot decide the order: either value is null, either
            // string has no number, or a number does not parse. Otherwise the text before the
            // numbers decides first, then the numbers, then the whole strings.
            if (lhs == null || rhs == null)
            {
                return null;
            }

            var vx = lhs.ToString();
            var vy = rhs.ToString();
            // The numeric part is whatever StringUtils.GetNumberFromString yields for a pattern of
            // digits with an optional dot-and-digits fraction.
            var sx = StringUtils.GetNumberFromString(vx, @"\d+([.][0-9]+)?");
            var sy = StringUtils.GetNumberFromString(vy, @"\d+([.][0-9]+)?");

            if (string.IsNullOrEmpty(sx) || string.IsNullOrEmpty(sy))
            {
                return null;
            }

            // The prefix is the text before the first occurrence of the extracted number. For
            // example, "A10" and "B2" give the prefixes "A" and "B", and these decide the order
            // without 10 and 2 being looked at.
            var sprefix_x = vx.Substring(0, vx.IndexOf(sx));
            var sprefix_y = vy.Substring(0, vy.IndexOf(sy));
            if (sprefix_x != sprefix_y)
            {
                return sprefix_x.CompareTo(sprefix_y);
            }

            double x = 0;
            double y = 0;
            if (!(double.TryParse(sx, out x) && double.TryParse(sy, out y)))
            {
                return null;
            }

            // With the same prefix, as in "A10" and "A9", 10 compares above 9 and the result is
            // positive, although a plain string comparison would put "A10" first. Equal numbers
            // fall back to comparing the full strings, so texts with the same value but different
            // spelling still get an order.
            var num = x.CompareTo(y);
            if (0 == num)
            {
                num = vx.CompareTo(vy);
            }
            return num;
        }


        /// <summary>
        /// DataGridViewの選択セルを基に、選択されている行数を返す
        /// </summary>
        /// <param name="dvg"></param>
        /// <returns></returns>
        public static int GetSelectedRowCount(DataGridView dvg)
        {
            // The result is the span between the lowest and highest selected row index, not the
            // number of distinct rows: cells in rows 2 and 5 give 4. With no selected cells both
            // bounds stay 0 and the result is 1.
            int iMin = 0;
            int iMax = 0;
            for (int i = 0; i < dvg.SelectedCells.Count; i++)
            {
                DataGridViewCell cell = dvg.SelectedCells[i];
                if (i == 0)
                {
                    iMin = cell.RowIndex;
                    iMax = cell.RowIndex;
                }
                if (iMin > cell.RowIndex) { iMin = cell.RowIndex; }
                if (iMax < cell.RowIndex) { iMax = cell.RowIndex; }
            }
            return iMax - iMin + 1;
        }


        /// <summary>
        /// DataGridViewの選択セルを基に、選択されている列数を返す
        /// </summary>
        /// <param name="dvg"></param>
        /// <returns></returns>
        public static int GetSelectedColumnCount(DataGridView dvg)
        {
            int iMin = 0;
            int iMax = 0;
            for (int i = 0; i < dvg.SelectedCells.Count; i++)
            {
                // Uses display order instead of Index, so the span follows the columns as they
                // appear after reordering; display positions 1 and 3 give 3.
                var idx = dvg.SelectedCells[i].OwningColumn.DisplayIndex;
                if (i == 0)
                {
                    iMin = idx;
                    iMax = idx;
                }
                iMin = Math.Min(iMin, idx);
                iMax = Math.Max(iMax, idx);
            }
            return (iMax - iMin) + 1;
        }

        /// <summary>
        /// DataGridViewの指定した表示順序のDataGridViewColumnを返す
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public static DataGridViewColumn? GetColumnByDisplayIndex(DataGridView dgv, int idx)
        {
            // Linear search over all columns; returns null when no column has that display index,
            // for example one past the last.
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.DisplayIndex == idx)
                {
                    return col;
                }
            }
            return null;
        }

        /// <summary>
        /// DataGridViewにクリップボードの内容をペースト
        /// </summary>
        /// <param name="dgv"></param>
        public static void PasteClipToDataGridView(DataGridView dgv)
        {
            string? clipText = Clipboard.GetText();
            if (string.IsNullOrEmpty(clipText))
            {
                return;
            }
            //クリップボードの文字列を改行で分割
            //改行は\r\n、\r、\nの可能性がある
            clipText = clipText.Replace("\r\n", "\r");
            clipText = clipText.Replace("\n", "\r");
            // Normalised text such as "a\tb\r\nc\td\r\n" splits into "a\tb", "c\td" and a final
            // empty string, and that empty entry counts in lines.Length below.
            string[] lines = clipText.Split('\r');

            //貼り付ける先頭のセルのインデックスを取得
            //貼付け先がない場合は0,0
            int startRowIndex = 0;
            int startColIndex = 0;
            // The start is the topmost selected row and the leftmost selected display column, each
            // taken on its own. Together they give the top-left corner of the selection's bounding
            // rectangle.
            if (dgv.SelectedCells.Count > 0)
            {
                startRowIndex = dgv.SelectedCells[0].RowIndex;
                startColIndex = dgv.SelectedCells[0].OwningColumn.DisplayIndex;
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    startRowIndex = Math.Min(startRowIndex, cell.RowIndex);
                    startColIndex = Math.Min(startColIndex, cell.OwningColumn.DisplayIndex);
                }
            }

            // Rows can be appended only when the grid is bound to a DataTable, either directly or
            // through a BindingSource. Other data sources receive values only in rows that already
            // exist.
            DataTable? tbl = null;
            BindingSource? bs = null;
            if (dgv.DataSource is DataTable)
            {
                tbl = dgv.DataSource as DataTable;
            }
            else if (dgv.DataSource is BindingSource)
            {
                bs = dgv.DataSource as BindingSource;
                if (bs?.DataSource is DataTable)
                {
                    tbl = bs.DataSource as DataTable;
                    // Commits any pending edit on the current item before new rows are added to
                    // the table.
                    bs.EndEdit();
                }
            }

            if (dgv.AllowUserToAddRows && tbl != null)
            {
                // The placeholder new row is not counted. Example: 5 data rows, start row 3 and 4
                // lines give maxRow 2, so two rows are added to hold the paste. A zero or negative
                // maxRow adds none.
                var rowCount = dgv.RowCount - (dgv.AllowUserToAddRows ? 1 : 0);
                int maxRow = (startRowIndex + lines.Length) - rowCount;
                // When the table is empty the loop starts at 1 and adds one row fewer than maxRow.
                for (int i = (tbl.Rows.Count == 0 ? 1 : 0); i < maxRow; i++)
                {
                    tbl.Rows.Add(tbl.NewRow());
                }
            }

            // 貼付け時、セルの位置を合わせるためカンマを入れる
            var sarray = lines[0].Split('\t');
            int iSelectedRowCount = GetSelectedRowCount(dgv);
            int iSelectedColumnCount = GetSelectedColumnCount(dgv);
            // Tiled paste applies when the selection's column span is a multiple of the first
            // line's field count and its row span is a multiple of the line count. The clipboard
            // block is then repeated to fill the selection; for example, one copied value goes
            // into every cell of a 3x2 selection.
            if ((iSelectedColumnCount % sarray.Count() == 0) && (iSelectedRowCount % lines.Count() == 0))
            {
                // Cursors: irow is the column offset from the start, ilin the row offset, ichr the
                // clipboard line and ich the field within that line. Target cells come from these
                // offsets, not from SelectedCells, whose count only sets how many steps are taken.
                int ichr = 0;
                int ich = 0;
                int ilin = 0;
                int irow = 0;
                for (int i = 0; i < dgv.SelectedCells.Count; i++)
                {
                    var larray = lines[ichr].Split('\t');
                    var col = GetColumnByDisplayIndex(dgv, startColIndex + irow);
                    // A read-only column, or a line shorter than the current field index, leaves
                    // the cell unchanged, but the cursors still advance.
                    if (col != null && !col.ReadOnly && ich < larray.Length)
                    {
                        var s = larray[ich];
                        dgv[col.Index, startRowIndex + ilin].Value = ParseCellValue(col, s);
                    }
                    // At the end of a selection row the cursors move to the next grid row and the
                    // next clipboard line, wrapping to the first line after the last.
                    if (irow >= (iSelectedColumnCount - 1))
                    {
                        irow = 0;
                        ilin++;
                        ich = 0;
                        if (ichr >= (lines.Count() - 1))
                        {
                            ichr = 0;
                        }
                        else
                        {
                            ichr++;
                        }
                    }
                    else
                    {
                        irow++;
                        // The field index wraps at the first line's field count, so a two-field
                        // clipboard across four columns writes fields 0, 1, 0, 1.
                        if (ich >= (sarray.Count() - 1))
                        {
                            ich = 0;
                        }
                        else
                        {
                            ich++;
                        }
                    }
                }
            }
            else
            {
                //一行ずつ処理
                foreach (string line in lines)
                {
                    // Otherwise each clipboard line goes to one grid row, starting at the start
                    // cell. An empty line writes nothing but still moves on to the next row.
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] vals = line.Split('\t');
                        int columnIndex = startColIndex;
                        //セルに順番に貼り付け
                        foreach (string val in vals)
                        {
                            // Fields go to consecutive display positions; a read-only column keeps
                            // its value but still uses up its field.
                            var col = GetColumnByDisplayIndex(dgv, columnIndex);
                            if (col != null && !col.ReadOnly)
                            {
                                dgv[col.Index, startRowIndex].Value = ParseCellValue(col, val);
                            }
                            columnIndex++;
                            // Stops when the display position reaches the column count; the outer
                            // loop stops when grid rows run out, so clipboard text beyond the grid
                            // is dropped.
                            if (columnIndex >= dgv.ColumnCount)
                            {
                                break;
                            }
                        }
                    }
                    startRowIndex++;
                    if (startRowIndex >= dgv.RowCount)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 文字列を指定したデータ型(DataGridViewColumn.ValueTypeで指定)の値に変換
        /// 変換できない場合はDBNull.Valueを返す
        /// </summary>
        /// <param name="col"></param>
        /// <param name="cellStr"></param>
        /// <returns></returns>
        public static object ParseCellValue(DataGridViewColumn col, string cellStr)
        {
            object result = DBNull.Value;
            // Empty input becomes DBNull.Value without parsing.
            if (!string.IsNullOrEmpty(cellStr))
            {
                try
                {
                    // Only int, float, double and bool columns are parsed, with the numeric types
                    // read in the current culture's format; any other value type receives the raw
                    // string. A failed parse, such as "abc" in an int column, yields DBNull.Value
                    // instead of throwing.
                    if (col.ValueType == typeof(int))
                    {
                        result = int.Parse(cellStr);
                    }
                    else if (col.ValueType == typeof(float))
                    {
                        result = float.Parse(cellStr);
                    }
                    else if (col.ValueType == typeof(double))
                    {
                        result = double.Parse(cellStr);
                    }
                    else if (col.ValueType == typeof(bool))
                    {
                        result = bool.Parse(cellStr);
                    }
                    else
                    {
                        result = cellStr;
                    }
                }
                catch (Exception)
                {
                    result = DBNull.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// 選択セルを消去する(DBNull.valueで埋める)
        /// 読み取り専用の列はスキップし、セルにデフォルト値がある場合はデフォルト値が入力される
        /// </summary>
        /// <param name="dgv"></param>
        public static void EraseSelectedCellValues(DataGridView dgv)
        {
            if (null == dgv.SelectedCells)
            {
                return;
            }
            else
            {
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    if (!cell.OwningColumn.ReadOnly)
                    {
                        if (cell.DefaultNewRowValue != null)
                        {
                            //空白セルにデフォルト値を設定
                            cell.Value = cell.DefaultNewRowValue;
                        }
                        else
                        {
                            //DBNullを設定
                            cell.Value = DBNull.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DataGridViewのセルの入力値に問題ある場合該当行データの編集をキャンセルする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CancelEditIfError(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Does not set e.Cancel; a value the column cannot hold is discarded through
            // CancelEdit instead.
            DataGridView? dgv = sender as DataGridView;
            if (dgv == null
                || e.RowIndex < 0
                || e.ColumnIndex < 0)
            {
                return;
            }
            // Validation also fires when focus leaves a cell that was not edited, and such cells
            // are skipped.
            if (dgv[e.ColumnIndex, e.RowIndex].IsInEditMode == false)
            {
                return;
            }
            DataTable? tbl = dgv.DataSource as DataTable;
            if (tbl == null)
            {
                BindingSource? bs = dgv.DataSource as BindingSource;
                if (bs?.DataSource is DataTable)
                {
                    tbl = bs.DataSource as DataTable;
                }
            }
            if (tbl == null)
            {
                return;
            }
            // Grid and table columns are matched through the grid column's Name, so a column whose
            // Name differs from its DataColumn is never checked.
            var colName = dgv.Columns[e.ColumnIndex].Name;
            DataColumn? col = null;
            if (tbl.Columns.Contains(colName))
            {
                col = tbl.Columns[colName];
            }
            if (col == null)
            {
                return;
            }
            //Nullを許可していないのに空文字なのはこの時点では許可する
            //対象の列がDBNull非許可だった場合コミットのタイミングで
            //また弾かれるので思い切ってここでは判定しない
            if (col.AllowDBNull == true && string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                return;
            }

            // NewRow creates a detached row that is never added to the table, so the assignment
            // only tests whether the column's type accepts the value. For example, "abc" in an
            // Int32 column throws and triggers the cancel.
            var rowChek = tbl.NewRow();
            try
            {
                //対象の列の型と一致しない値を入力しようとするとエラーになるので
                //先制してcatchをはさむ
                rowChek[dgv.Columns[e.ColumnIndex].Name] = e.FormattedValue;
            }
            catch
            {
                //エラーが出たら対象の行をキャンセルする
                //セル単位の値復元は面倒くさいのでキャンセルで新規入力に任せる
                dgv.CancelEdit();
            }

        }

        #region TreeView関連

        /// <summary>
        /// 再帰を使用して、ツリー構造の全てのノードを取得する
        /// </summary>
        /// <param name="nodes">ノードの配列</param>
        /// <returns>ツリー構造の全てのノード</returns>
        public static List<TreeNode> GetAllNodes(this TreeNodeCollection nodes)
        {
            List<TreeNode> ret_list = new();

            // Depth-first pre-order: each node is followed by all of its descendants before its
            // next sibling.
            foreach (TreeNode node in nodes)
            {
                ret_list.Add(node);

                // 子ノードがあるなら再帰
                if (node.GetNodeCount(false) > 0)
                {
                    ret_list.AddRange(GetAllNodes(node.Nodes));
                }
            }

            return ret_list;
        }

        /// <summary>
        /// 階層表示ノードを作成 
        /// </summary>
        /// <param name="parentNode">ベースとなるノード</param>
        /// <param name="nodeName">差し込み先階層名＋作成ノード名</param>
        /// <param name="pathSeparator">パス区切り文字</param>
        public static void CreateNodeByPath(TreeNode parentNode, string nodeName, string pathSeparator)
        {
            if (string.IsNullOrEmpty(nodeName))
            {
                return;
            }

            // Split treats every character of pathSeparator as a delimiter. With "/", "A/B/C"
            // finds or adds "A" under parentNode, then recurses with "B/C" under that node, then
            // with "C". A trailing separator, as in "A/", leaves an empty rest that ends the
            // recursion at the guard above.
            string[] path = nodeName.Split(pathSeparator.ToCharArray());
            if (path.Count() == 1)
            {
                // Nodes are added with their text as key, which is what ContainsKey and Find look
                // up, so an existing name is reused rather than duplicated.
                if (!parentNode.Nodes.ContainsKey(path.First()))
                {
                    var node = parentNode.Nodes.Add(path.First(), path.First());
                }
            }
            else
            {
                //自ノードの文言までの文字列が含まれていたら除去
                string nextPath = nodeName.Remove(0, nodeName.IndexOf(pathSeparator) + 1);

                //見つからなかったら指定したルートに作成
                var node = parentNode.Nodes.Find(path[0], false);
                // When the segment is not found, it is added under parentNode and the rest of the
                // path continues under the new node.
                if (node.Count() == 0)
                {
                    //指定階層ノード挿入処理
                    CreateNodeByPath(parentNode.Nodes.Add(path.First(), path.First()), nextPath, pathSeparator);
                }
                else
                {
                    //指定階層ノード挿入処理(ベースが対象ノードに変わる)
                    CreateNodeByPath(node.First(), nextPath, pathSeparator);
                }
            }
        }


        /// <summary>
        /// Pathテキスト指定でTreeNodeの格納インスタンスを返す
        /// </summary>
        /// <param name="root">探索対象</param>
        /// <param name="separator">区切り文字</param>
        /// <param name="path">パス</param>
        /// <param name="ignoreRoot">最上位の構成名を無視する</param>
        /// <returns>null or TreeNodeインスタンス</returns>
        public static TreeNode? FindNodeByPath(TreeNode root, string separator, string path, bool ignoreRoot)
        {
            // Searches only the descendants of root, not root itself, and returns the first match
            // in pre-order. Every node's path is rebuilt on each call.
            foreach (TreeNode node in GetAllNodes(root.Nodes))
            {
                if (path == GetNodePath(node, separator, ignoreRoot))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 指定したTreeNodeのPathテキスト(用意されてないのでノードの階層から取れるテキストを取得)
        /// </summary>
        /// <param name="node">対象ノード</param>
        /// <param name="separator">区切り文字</param>
        /// <param name="ignoreRoot">最上位の構成名を無視する</param>
        /// <returns></returns>
        public static string GetNodePath(TreeNode node, string separator, bool ignoreRoot)
        {
            // Level is 0 for top-level nodes, and the walk up the parents stops below level 1 when
            // ignoreRoot is set. For C under A/B with "/", ignoreRoot false gives "A/B/C" and true
            // gives "B/C".
            int level = node.Level;
            int root = ignoreRoot ? 1 : 0;
            List<string> path = new();
            for (var tn = node; level >= root && tn != null; tn = tn.Parent, level--)
            {
                path.Insert(0, tn.Text);
            }
            return string.Join(separator, path);
        }

        #endregion TreeView関係

        #region DataGridView の表示状態の保存と読み込み

        /// <summary>
        /// One JSON entry per column; the parameterless constructor lets Json.NET create instances
        /// while reading the file.
        /// </summary>
        private class ColumnVisibleState
        {
            public string ColumnName { get; set; } = string.Empty;
            public bool Visible { get; set; } = true;

            public ColumnVisibleState() { }

            public ColumnVisibleState(DataGridViewColumn col)
            {
                this.ColumnName = col.Name;
                this.Visible = col.Visible;
            }
        }

        public static void SaveVisibleState(string filePath, DataGridView grid)
        {
            if (grid == null) { return; }

            List<ColumnVisibleState> statArray = new();
            foreach (DataGridViewColumn col in grid.Columns)
            {
                // Every column is saved by Name with its current Visible flag.
                statArray.Add(new ColumnVisibleState(col));
            }

            // A write failure is shown in a message box and not rethrown.
            try
            {
                File.WriteAllText(filePath, JsonConvert.SerializeObject(statArray.ToArray()));
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n" + x.StackTrace);
            }
        }

        public static void LoadVisibleState(string filePath, DataGridView grid)
        {
            if (grid == null) { return; }
            if (!File.Exists(filePath)) { return; }

            string json = File.ReadAllText(filePath);

            List<ColumnVisibleState> statArray = new();
            // A file that does not parse shows a message box and leaves the list empty, so no
            // column changes.
            try
            {
                statArray.AddRange(JsonConvert.DeserializeObject<ColumnVisibleState[]>(json));
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + "\n" + x.StackTrace);
            }

            // Entries that name columns the grid no longer has are ignored, and columns missing
            // from the file keep their current visibility.
            foreach (var stat in statArray)
            {
                if (grid.Columns.Contains(stat.ColumnName))
                {
                    grid.Columns[stat.ColumnName].Visible = stat.Visible;
                }
            }
        }

        #endregion DataGridView の表示状態の保存と読み込み

        /// <summary>
        /// DataGridViewに対して行う文字列ソート
        /// e.Handlveをtrueにしないと効かない
        /// </summary>
        /// <param name="e"></param>
        public static void NaturalSortCompare(ref DataGridViewSortCompareEventArgs e)
        {
            // Null cell values compare as empty strings.
            string str1 = e.CellValue1?.ToString() ?? "";
            string str2 = e.CellValue2?.ToString() ?? "";

            // 自然順でソート
            e.SortResult = ControlUtility.StrCmpLogicalW(str1, str2);

            // 既定の処理は行われないようにする
            e.Handled = true;
        }

    }
}
