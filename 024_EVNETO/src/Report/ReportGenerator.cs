/*
 * Base for the report generators. A subclass supplies Generate to pick the objects for rows and
 * GetCellValue to turn one object and a column name into text, while SetValues and the static tag
 * helpers are shared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.Report
{
    /// <summary>
    /// レポートの生成処理
    /// </summary>
    public abstract class ReportGenerator
    {
        /// <summary>
        /// Read by subclasses during Generate, so it must be set before calling it.
        /// </summary>
        public bool IncludeOptions { get; set; }

        #region コンストラクタ

        protected ReportGenerator()
        {
        }
        #endregion // コンストラクタ

        #region テーブルデータ生成系の処理の仮想関数

        public abstract IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition);

        /// <summary>
        /// 指定されたタグ名から、記録するセルの値を取得する
        /// </summary>
        /// <param name="colName">取得対象のタグ名</param>
        /// <param name="obj">取得元の情報</param>
        /// <returns>記録する値</returns>
        protected abstract string GetCellValue(string colName, object obj);

        /// <summary>
        /// 出力情報を取得する
        /// </summary>
        /// <param name="colName">タグ名</param>
        /// <param name="obj">作図情報</param>
        /// <returns>指定タグ名に基づいて生成された出力情報</returns>
        public abstract string ParseCellValue(string colName, object obj);

        // 指定されたタグから、末尾の数字を取り除く。
        // 集約タグ用
        public static string RemoveNumberFromTag(string tagName, string separator = "_")
        {
            if (string.IsNullOrEmpty(tagName) || !tagName.Contains(separator))
            {
                return tagName;
            }

            // Cuts at the last separator without checking that the rest is numeric: "A_B_1" gives
            // "A_B" and "WIREDEF_X" gives "WIREDEF". A tag without the separator is returned
            // unchanged.
            int lastIndex = tagName.LastIndexOf(separator);
            return tagName.Substring(0, lastIndex);
        }

        /// <summary>
        /// 指定されたタグからタグ末尾の数値を取得する
        /// </summary>
        /// <param name="tagName">タグ文字列</param>
        /// <param name="separator">末尾数値判定文字列</param>
        /// <returns>指定タグの関連値、整数でない場合は-1を返却</returns>
        public static int GetNumberFromTag(string tagName, string separator = "_")
        {
            if (string.IsNullOrEmpty(tagName) || !tagName.Contains(separator))
            {
                return -1;
            }

            int lastIndex = tagName.LastIndexOf(separator);
            int result = -1;
            // "Pin_12" gives 12, while "Pin_x" or "Pin_" fail to parse and give -1.
            return int.TryParse(tagName.Substring(lastIndex + 1), out result) ? result : -1;
        }
        #endregion // テーブルデータ生成系の処理の仮想関数

        /// <summary>
        /// 値を記録
        /// </summary>
        /// <param name="row">作成したデータテーブルの行</param>
        /// <param name="obj">取値対象物</param>
        protected void SetValues(DataRow row, object obj)
        {
            // Every non-auto-increment column is filled by GetCellValue with the column name as
            // the tag, so column names must match the tags the subclass understands.
            foreach (DataColumn colItem in row.Table.Columns)
            {
                if (colItem.AutoIncrement)
                {
                    // 自動増加カラム（例えば、No列）は保存しない
                    continue;
                }

                row[colItem] = this.GetCellValue(colItem.ColumnName, obj);
            }
        }
    }
}
