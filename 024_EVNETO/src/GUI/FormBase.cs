/*
 * Base form for the application's screens. When the form is first shown and again after it closes,
 * it writes the values of its enabled input controls to the shared logger by walking the control
 * tree recursively, and the Escape key closes the form. Derived forms also get helpers that map
 * integer Tag values to radio buttons and back, add auto-filter header cells to a DataGridView,
 * read and write grid cells, and paste tab-separated clipboard text into a DataTable. Static
 * helpers turn on grid double buffering and paint row numbers.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.GUI.DataGridViewAutoFilter;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// 全画面基底FORM
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>
        /// The twelve letters that can appear in hexadecimal digits, lower case a to f followed by
        /// upper case A to F.
        /// </summary>
        public static char[] STRING_16 = new char[] { 'a', 'b', 'c', 'd', 'e', 'f', 'A', 'B', 'C', 'D', 'E', 'F' };

        public FormBase()
        {
            // InitializeComponent attaches the Shown, FormClosed and KeyPress handlers, so every
            // derived form that runs this constructor gets the logging and the Escape handling.
            InitializeComponent();
        }

        private void FormBase_Shown(object sender, EventArgs e)
        {
            // Returns early when the form is hosted by the designer, so the logger is never
            // touched there.
            if (DesignMode)
            {
                return;
            }

            // 画面入力値を出力
            SystemManager.Instance.LOGGER.Info("■START " + ToString());

            // The input values are logged once when the form appears, giving a before picture to
            // compare with the snapshot taken on close.
            SystemManager.Instance.LOGGER.Info("■START 画面入力値");
            outputLog(Controls);
            SystemManager.Instance.LOGGER.Info("■ END  画面入力値");
        }

        private void FormBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // 画面入力値を出力
            SystemManager.Instance.LOGGER.Info("■START 画面入力値");
            outputLog(Controls);
            SystemManager.Instance.LOGGER.Info("■ END  画面入力値");

            // The sender is the form itself, so its runtime type name is the derived screen's
            // class, and the close reason reads like "UserClosing" or "ApplicationExitCall".
            SystemManager.Instance.LOGGER.Info("■ END  " + sender.GetType().Name + "[" + e.CloseReason.ToString() + "]");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ctrls"></param>
        private void outputLog(System.Windows.Forms.Control.ControlCollection ctrls)
        {
            // Disabled controls are skipped together with their children, because the recursion
            // sits inside the Enabled check. Types are matched with exact GetType equality, so a
            // subclass not listed here is not read as an input and is only searched for child
            // controls. Each recursive call has its own try, so an exception stops only the loop
            // at that level.
            try
            {
                foreach (System.Windows.Forms.Control wk in ctrls)
                {
                    // 非選択コントロール以外
                    if (wk.Enabled)
                    {
                        // 選択コントロールの場合
                        string strLog = "";

                        // TextBox
                        if (wk.GetType().Equals(typeof(TextBox))
                            || wk.GetType().Equals(typeof(GUI.Control.CustomTextBox)))
                        {
                            strLog = wk.Text;
                        }
                        // ComboBox
                        else if (wk.GetType().Equals(typeof(ComboBox))
                            || wk.GetType().Equals(typeof(GUI.Control.CustomComboBox)))
                        {
                            strLog = wk.Text;

                        }
                        // ListBox
                        else if (wk.GetType().Equals(typeof(ListBox)))
                        {
                            strLog = wk.Text;
                        }
                        // NumericUpDown
                        else if (wk.GetType().Equals(typeof(NumericUpDown)))
                        {
                            strLog = (wk as NumericUpDown).Value.ToString();
                        }
                        // CheckBox
                        else if (wk.GetType().Equals(typeof(CheckBox)))
                        {
                            strLog = (wk as CheckBox).Checked.ToString();
                        }
                        // 上記以外の選択Controlの場合
                        else if (wk.GetType().Equals(typeof(RadioButton))
                            || wk.GetType().Equals(typeof(GUI.Control.CustomRadioButton)))
                        {
                            strLog = (wk as RadioButton).Checked.ToString();
                        }
                        // 上記以外ならControlをさらに調査
                        else
                        {
                            // Any other control, such as a GroupBox, Panel or Label, has no value
                            // logged for itself but is searched through its own Controls
                            // collection.
                            if (wk.Controls.Count > 0)
                            {
                                outputLog(wk.Controls);
                            }
                        }

                        // Empty text is not logged, so a blank TextBox produces no line.
                        // NumericUpDown and CheckBox values always produce one, because their
                        // ToString results are never empty.
                        if (!string.IsNullOrEmpty(strLog))
                        {
                            // 選択コントロールの場合、入力値をログ出力
                            SystemManager.Instance.LOGGER.Info(wk.Name + "  [ " + strLog + " ]");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so a failure while logging never stops the form from
                // showing or closing.
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>
        /// GroupBox内のRadioボタンの現在のチェック状態を取得する
        /// 
        /// *注* Tagに値がとして設定しておく必要があります
        /// </summary>
        /// <param name="gbox">GroupBox</param>
        /// <returns>Radioボタンにチェックが入っている場合: Tag値</returns>
        public static int GetCheck(System.Windows.Forms.Control gbox)
        {
            // Only direct children of the container are scanned, and the first checked RadioButton
            // wins. A checked button whose Tag is "2" returns 2. A Tag that is not an integer
            // makes int.Parse throw FormatException.
            foreach (object ob in gbox.Controls)
            {
                RadioButton rb = ob as RadioButton;
                if (rb != null && rb.Checked)
                {
                    if (rb.Tag == null)
                    {
                        throw new NullReferenceException(gbox.Name + "\nTagに値がセットされていません。");
                    }
                    return int.Parse(rb.Tag.ToString());
                }
            }
            // Reached when no direct child RadioButton is checked, including when the container
            // has none.
            throw new Exception(gbox.Name + "\nチェック状態取得に失敗しました。");
        }

        /// <summary>
        /// GroupBox内のRadioボタンを指定したindexの値にチェックを入れます
        /// 
        /// *注* Tagに値がとして設定しておく必要があります
        /// </summary>
        /// <param name="gbox">GroupBox</param>
        /// <param name="index"></param>
        public static void SetCheck(System.Windows.Forms.Control gbox, int index = 0)
        {
            // Every direct child RadioButton is visited, and its Tag is parsed even after a match
            // has been found. A button with a missing Tag therefore throws, even if an earlier
            // button was already checked. If no Tag equals index, nothing changes. With the
            // default AutoCheck, checking one button unchecks its siblings in the same container.
            foreach (object ob in gbox.Controls)
            {
                RadioButton rb = ob as RadioButton;
                if (rb != null)
                {
                    if (rb.Tag == null)
                    {
                        throw new NullReferenceException(gbox.Name + "\nTagに値がセットされていません。");
                    }
                    int value = int.Parse(rb.Tag.ToString());
                    if (index == value)
                    {
                        rb.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// ビューにフィルターをセットする
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="cond">個別条件</param>
        public static void FilterAppend(DataGridView gridView, Func<DataGridViewColumn, bool> cond = null)
        {
            // バインドしているデータがなければ抜ける
            if (gridView.DataSource == null)
            {
                // A grid without a DataSource is left unchanged.
                return;
            }

            // The filter header is applied only to columns that cond accepts, or to all columns
            // when cond is null. Each one wraps the column's existing header cell in a
            // DataGridViewAutoFilterColumnHeaderCell.
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                if (cond == null || cond(column))
                {
                    // テキストデータ列だけ
                    if (column.GetType() == typeof(DataGridViewTextBoxColumn))
                    {
                        column.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(column.HeaderCell);
                    }
                }
            }
        }

        /// <summary>
        /// セルから値を取得する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public T GetCell<T>(DataGridViewRow row, string column)
        {
            // This is a direct cast of the boxed cell value. A stored long read as int throws
            // InvalidCastException, and a null value read as a value type throws
            // NullReferenceException.
            return (T)row.Cells[column].Value;
        }

        /// <summary>
        /// セルから値を取得する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public string GetCell(DataGridViewRow row, string column)
        {
            // A null value returns "", and DBNull.Value.ToString() is also "", so both empty cases
            // give an empty string.
            if (row.Cells[column].Value != null)
            {
                return row.Cells[column].Value.ToString();
            }
            return "";
        }

        /// <summary>
        /// セルから値を取得する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public string GetCell(DataGridViewRow row, int column)
        {
            // Same as the name-based overload, but the column is picked by its index.
            if (row.Cells[column].Value != null)
            {
                return row.Cells[column].Value.ToString();
            }
            return "";
        }

        /// <summary>
        /// セルから値を取得する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool IsCheckOn(DataGridViewRow row, string column)
        {
            if (row.Cells[column].Value != null && !(row.Cells[column].Value is DBNull))
            {
                // Only "True" or "False" in any case parse. A 1 or "Y" throws
                // FormatException.
                return bool.Parse(row.Cells[column].Value.ToString());
            }
            return false;
        }

        /// <summary>
        /// セルから値を取得する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool IsCheckOn(DataGridViewRow row, int column)
        {
            // Same as the name-based overload, but the column is picked by its index. Null and
            // DBNull count as unchecked, and only "True" or "False" text parses.
            if (row.Cells[column].Value != null && !(row.Cells[column].Value is DBNull))
            {
                return bool.Parse(row.Cells[column].Value.ToString());
            }
            return false;
        }

        /// <summary>
        /// セルに値をセットする
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        public void SetCell(DataGridViewRow row, string column, object setValue)
        {
            // The value is stored as given. Any type conversion is left to the cell or to its
            // bound DataTable column.
            row.Cells[column].Value = setValue;
        }

        /// <summary>
        /// セルに値をセットする
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        public void SetCell(DataGridViewRow row, int column, object setValue)
        {
            row.Cells[column].Value = setValue;
        }

        /// <summary>
        /// Clipboardテキストからデータテーブルへ入力する
        /// </summary>
        /// <param name="table"></param>
        public void CopyPaste(DataTable table, Func<object[], object[]> nullTOstrFunc, Func<object[], object[]> checkPrimaryKey = null)
        {
            // CRLF and lone CR line endings are both turned into LF, so text copied from Excel or
            // from a grid splits the same way. A trailing line break leaves an empty last element,
            // which is skipped.
            string data = Clipboard.GetText().Replace("\r\n", "\n").Replace("\r", "\n");
            //改行ごとに配列に取り込む
            string[] rowstr = data.Split('\n');
            // Counts only non-empty lines, because continue skips the increment. For "a\n\nb",
            // line b is reported as 1 in error messages.
            int cnt = 0;
            System.Text.StringBuilder logMsg = new System.Text.StringBuilder();

            //行数分ループする
            foreach (string onestr in rowstr)
            {
                try
                {
                    if (string.IsNullOrEmpty(onestr))
                    {
                        continue;
                    }

                    object[] worklinestr;
                    //タブごとに配列に取り込む
                    worklinestr = onestr.Split('\t');
                    //行数の列数が、列定義（編集可能な列）が一致したら
                    if (worklinestr.Length == table.Columns.Count)
                    {
                        // The caller's nullTOstrFunc converts the fields before Rows.Add. A type
                        // or constraint error from Rows.Add is caught below and recorded for this
                        // line.
                        table.Rows.Add(nullTOstrFunc(worklinestr));
                    }
                    // 行数の列数 grid表示上の先頭項目が非表示項目の場合
                    else if (worklinestr.Length == table.Columns.Count + 1 && string.IsNullOrEmpty(worklinestr[0].ToString()))
                    {
                        // 先頭の1文字目を削除し、1番目の要素を再分割
                        worklinestr = onestr.Substring(1).Split('\t');
                        // This case is text copied with a leading hidden or empty column, so the
                        // line starts with a tab. With two columns, "\tA\tB" splits into three
                        // fields with an empty first one. Substring(1) drops the tab and the split
                        // gives "A" and "B".
                        table.Rows.Add(nullTOstrFunc(worklinestr));
                    }
                    //行数の列数が、列定義（編集可能な列）より小さいと長さを調整して貼り付ける
                    else if (worklinestr.Length < table.Columns.Count)
                    {
                        // The optional callback may reshape the short row before it is padded.
                        // Padding and trimming then force its length to exactly Columns.Count.
                        if (checkPrimaryKey != null)
                        {
                            worklinestr = checkPrimaryKey(worklinestr);
                        }
                        // With two fields and four columns, the row becomes [f1, f2, DBNull,
                        // DBNull]. If checkPrimaryKey returned too many fields, the loop below
                        // trims them from the end.
                        var cellList = new System.Collections.Generic.List<object>(worklinestr);
                        for (int i = cellList.Count; i < table.Columns.Count; i++)
                        {
                            cellList.Add(DBNull.Value);
                        }
                        while (cellList.Count > table.Columns.Count)
                        {
                            cellList.RemoveAt(cellList.Count - 1);
                        }
                        worklinestr = cellList.ToArray();
                        table.Rows.Add(nullTOstrFunc(worklinestr));
                    }
                    //行数の列数が、列定義（編集可能な列）より大きいと切り捨てて貼り付ける
                    else if (worklinestr.Length > table.Columns.Count)
                    {
                        // Only the first Columns.Count fields are kept. Five fields into three
                        // columns keeps fields 0 to 2. A line with one extra field whose first
                        // field is not empty also ends up here.
                        var cellList = new System.Collections.Generic.List<object>();
                        for (int i = 0; i < table.Columns.Count; i++)
                        {
                            cellList.Add(worklinestr[i]);
                        }
                        table.Rows.Add(nullTOstrFunc(cellList.ToArray()));
                    }
                }
                catch (Exception ex)
                {
                    logMsg.Append(string.Format("{0}行目:{1}", cnt, ex.Message));
                }
                cnt++;
            }
            // A failed line is skipped, and lines added before or after it stay in the table. All
            // failures are reported together in one error dialog.
            if (logMsg.Length > 0)
            {
                //メッセージ表示
                EVNETO.Common.Interaction.Message.Error(logMsg.ToString());
            }
        }

        /// <summary>
        /// GridViewのダブルバッファリングを設定する
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="isOn"></param>
        internal static void SetDoubleBuffer(DataGridView dgv, Boolean isOn)
        {
            // DoubleBuffered is a protected member of Control, so it can only be set through
            // reflection with NonPublic and Instance flags. A null grid is ignored.
            if (dgv == null) return;
            dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dgv, isOn, null);
        }

        /// <summary>
        /// Gridviewの行番号のペイント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal static void PaintRowNumber(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 表示内容フレームワークに任せるべきセルの場合はペイントを行わない
            if (e.ColumnIndex >= 0 || e.RowIndex < 0)
                return;

            // Only row header cells of data rows get this far, meaning column index -1 and row
            // index 0 or greater. Column headers and the top-left corner keep the default
            // painting.
            var dgv = sender as DataGridView;
            // ヘッダーの表示スタイルがない場合は、ペイントを行わない
            if (dgv == null || !dgv.RowHeadersVisible)
                return;

            // The row index starts at zero, so row 0 is labelled "1".
            var i = e.RowIndex;
            // ヘッダーの表示スタイルを描画
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

            // Inflate(-2, -2) pulls each edge in by 2 pixels, so a 40-pixel-wide header leaves 36
            // pixels and the right-aligned number stays clear of the border.
            var bounds = e.CellBounds;
            bounds.Inflate(-2, -2);

            // 行番号を描画
            TextRenderer.DrawText(e.Graphics, (i + 1).ToString(),
                e.CellStyle.Font, bounds, e.CellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            // 描画終了、他フレームワークの処理は不要
            e.Handled = true;
        }

        private void FormBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form's KeyPress fires for keys that reach the form itself. A key already handled
            // by a focused child control reaches it only if KeyPreview is enabled.
            if (e.KeyChar == (char)Keys.Escape)
            {
                // 画面Close
                this.Close();
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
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
            this.SuspendLayout();
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 241);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBase";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBase_FormClosed);
            this.Shown += new System.EventHandler(this.FormBase_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormBase_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
