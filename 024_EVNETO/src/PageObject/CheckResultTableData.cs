/*
 * Manages the SQLite tables that store drawing-object consistency-check results. Each check kind
 * has a fixed table name, and every table shares one schema: handle, page node id, label, location
 * number, address, error flag and message. CheckAndCreateTables verifies each table and drops and
 * recreates any table that is missing or lacks a column. Results are cleared with DeleteFromTable
 * or DeleteAll and written row by row with InsertResults. They are read back as error page node
 * ids, error rows, error handles per page, or a per-table summary in which null means the check
 * produced no rows.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;


namespace EVNETO.PageObject
{
    
    /// <summary>
    /// 図面オブジェクト整合性チェック結果テーブルクラス
    /// </summary>
    public class CheckResultTableData
    {

        /// <summary> 図面オブジェクト整合性チェック種別テーブル </summary>
        public class PageSymbol
        {
            /// <summary>図形重複テーブル</summary>
            public const string TagOverlap = "CHK_TagOverlap";

            /// <summary>未設定テーブル</summary>
            public const string TagUnset = "CHK_TagUnset";
            /// <summary>図記号過多＆付属図記号整合テーブル</summary>
            public const string SettenOver = "CHK_SettenOver";

            /// <summary>形式表未定テーブル</summary>
            public const string CatalogUnset = "CHK_CatalogUnset";
            /// <summary>収納盤配置未定テーブル</summary>
            public const string LocationUnset = "CHK_LocationUnset";

            /// <summary>設定書未作成テーブル</summary>
            public const string SettenhyoUncreated = "CHK_SettenhyoUncreated";

            /// <summary> 設定書構成不整合テーブル </summary>
            public const string SettenKousei = "CHK_SettenKousei";


            /// <summary> 配線番号シンボルとの交差テーブル </summary>
            public const string Intersect = "CHK_Intersect";

            /// <summary>図面オブジェクト整合性チェックテーブル群一覧</summary>
            public static readonly IEnumerable<string> AllPageSymbolTables = new List<string>
            {
                TagOverlap, TagUnset, SettenOver, 
                CatalogUnset, LocationUnset,
                SettenhyoUncreated, SettenKousei,
                Intersect
            };
        }


        /// <summary> 図面オブジェクト整合性チェック種別テーブル --- 配線関連</summary>
        public class Wire
        {
            /// <summary> 別配線番号重複テーブル </summary>
            public const string SenbanOverlap = "CHK_SenbanOverlap";

            /// <summary> 配線番号なしテーブル </summary>
            public const string SenbanUnset = "CHK_SenbanUnset";

            /// <summary> 配線番号不整合テーブル </summary>
            public const string SenbanConnection = "CHK_SenbanConnection";


            /// <summary>図面オブジェクト整合性チェック --- 配線関連テーブル群一覧</summary>
            public static readonly IEnumerable<string> AllWireTables = new List<string>
            {
                SenbanOverlap, SenbanConnection, SenbanUnset
            };
        }


        /// <summary>図面オブジェクト整合性チェックテーブル群一覧</summary>
        public static readonly IEnumerable<string> AllTables =
            PageSymbol.AllPageSymbolTables.Concat(Wire.AllWireTables);



        /// <summary>
        /// 検査対象のテーブル名リストからSQLインジェクション対策を行う
        /// </summary>
        /// <param name="tables">検査対象のテーブル名リスト</param>
        /// <returns>SQLインジェクション対策を行ったテーブル名リスト</returns>
        public static IEnumerable<string> ValidateTableNames(IEnumerable<string> tables)
        {
            // A null list yields an empty sequence instead of throwing.
            if (tables == null)
            {
                return Enumerable.Empty<string>();
            }
            // Intersect keeps only names that also appear in AllTables, in input order and without
            // duplicates; e.g. {"CHK_TagUnset", "X", "CHK_TagUnset"} gives {"CHK_TagUnset"}.
            return tables.Intersect(AllTables);
        }



        /// <summary>
        /// チェック結果テーブルを検査し適切なスキーマで作成する.
        /// </summary>
        /// <param name="conn">DB接続</param>
        /// <returns>作成したテーブルの数</returns>
        public int CheckAndCreateTables(DBConnection conn)
        {
            // 生成が必要なチェック結果テーブルの一覧
            var uncreated = new List<string>();
            // The first pass only collects tables that fail CheckTable (missing, or missing a
            // required column), so nothing is created when every table is already usable.
            foreach (var table in AllTables)
            {
                if (this.CheckTable(conn, table)) continue;
                uncreated.Add(table);
            }
            // Returns 0 without the summary log line when no table needs creating.
            if (!uncreated.Any()) return 0;

            var count = 0;
            foreach (var table in uncreated)
            {
                SystemManager.Instance.LOGGER.InfoFormat("整合性チェックテーブル作成 : table={0}", table);
                // CreateTable drops before creating, so a table that existed but lacked a column
                // loses all its rows here.
                this.CreateTable(conn, table);
                count++;
            }
            SystemManager.Instance.LOGGER.InfoFormat("新規追加整合性チェックテーブル生成 : count={0}", count);

            // The count always equals the number of tables collected above, because CreateTable
            // has no failure result; an exception from conn.Execute propagates instead.
            return count;
        }


        /// <summary>
        /// 指定したチェック結果テーブルを新規に生成する
        /// </summary>
        /// <param name="conn">DB接続</param>
        /// <param name="table">テーブル名</param>
        private void CreateTable(DBConnection conn, string table)
        {
            // The drop runs first so that a table with an incomplete schema is replaced; the
            // brackets quote the table name in SQLite.
            const string FormatDrop = "DROP TABLE IF EXISTS [{0}]";
            // The composite primary key allows one row per symbol handle per page node, so
            // inserting the same Handle and PageNodeId twice into one table is rejected by the key
            // constraint.
            const string FormatCreate = "CREATE TABLE [{0}] ( " +
                "Handle        TEXT       NOT NULL, " +
                "PageNodeId    INTEGER    NOT NULL, " +
                "Label         TEXT, " +
                "LocationNo    TEXT, " +
                "Address       TEXT, " +
                "Error         INTEGER    NOT NULL, " +
                "Message       TEXT, " +
                "PRIMARY KEY (Handle, PageNodeId))";

            var ddlDrop = string.Format(FormatDrop, table);
            var ddlCreate = string.Format(FormatCreate, table);

            conn.Execute(ddlDrop);
            conn.Execute(ddlCreate);
        }


        /// <summary>
        /// 指定したチェック結果テーブルをチェックする
        /// </summary>
        /// <param name="conn">DB接続</param>
        /// <param name="table">テーブル名</param>
        /// <returns>処理結果 (true/false)</returns>
        private bool CheckTable(DBConnection conn, string table)
        {
            // テーブル中に存在すべきフィールド
            var SCHEMA_FIELDS_NO_ALIAS = new[] 
            {
                "Handle", "PageNodeId", "Label", "LocationNo", "Address", "Error", "Message"
            };

            // A missing table counts as needing creation and is logged as a warning.
            if (!conn.ExistTable(table))
            {
                SystemManager.Instance.LOGGER.WarnFormat("整合性チェックテーブルの不足 : {0}", table);
                return false;
            }

            var fieldNames = conn.GetFieldNames(table);
            // A null field list is treated like a bad schema, so the table will be recreated.
            if (fieldNames == null)
            {
                // エラー
                return false;
            }
            // Only the presence of each required column is checked; extra columns or different
            // column types still pass.
            foreach (var field in SCHEMA_FIELDS_NO_ALIAS)
            {
                if (fieldNames.Contains(field))
                {
                    continue;
                }
                SystemManager.Instance.LOGGER.WarnFormat("整合性チェックテーブルのカラム不整合 : {0} (不足カラム: {1})", table, field);
                // Stops at the first missing column, so only that one is logged.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定したチェック結果テーブルのデータをクリアする。
        /// </summary>
        /// <param name="conn">DB接続オブジェクト</param>
        /// <param name="table">テーブル名</param>
        public void DeleteFromTable(DBConnection conn, string table)
        {
            // Removes all rows but keeps the table, so InsertResults can refill it.
            conn.Execute("DELETE FROM " + table);
        }

        /// <summary>
        /// 対象テーブルのデータをすべてクリアする
        /// </summary>
        /// <param name="conn">DB接続</param>
        public void DeleteAll(DBConnection conn)
        {
            // Unlike the query methods there is no ExistTable check here, so every table in
            // AllTables is expected to exist already, e.g. after CheckAndCreateTables.
            foreach (var table in AllTables)
            {
                this.DeleteFromTable(conn, table);
            }
        }

        /// <summary>
        /// 指定したチェック結果テーブルに結果リストを反映する
        /// </summary>
        /// <param name="conn">DB接続オブジェクト</param>
        /// <param name="table">テーブル名</param>
        /// <param name="results">チェック結果一覧の</param>
        /// <returns>不整合の有無 (true:不整合が存在する / false:不整合が存在しない)</returns>
        public bool InsertResults(DBConnection conn, string table, IEnumerable<CheckResult> results)
        {
            // The flag is combined with |=, so once any row has a nonzero Error, later error-free
            // rows cannot reset it.
            bool hasError = false;            
            // Handle is quoted in the template itself, numeric columns are inserted bare, and the
            // other text columns get their quotes or NULL from StringOrDBNull.
            var template = "INSERT INTO " + table +
                " (Handle, PageNodeId, Label, LocationNo, Address, Error, Message) VALUES ('{0}', {1}, {2}, {3}, {4}, {5}, {6})";

            int cnt = 0;
            foreach (var result in results)
            {
                hasError |= (result.Error != 0);
                // A null Handle is written as an empty string because the column is NOT NULL; e.g.
                // Handle "1A", PageNodeId 5, Label null, Error 1 gives VALUES ('1A', 5, NULL, ...,
                // 1, ...).
                var sql = string.Format(template, 
                    StringUtils.EscapeSql(result.Handle ?? ""), result.PageNodeId, StringOrDBNull(result.Label), StringOrDBNull(result.LocationNo),
                    StringOrDBNull(result.Address), result.Error, StringOrDBNull(result.Message));

                SystemManager.Instance.LOGGER.Debug(sql);
                // Each row is its own statement and no transaction is opened here, so rows
                // executed before a failing one stay in the table.
                conn.Execute(sql);
                cnt++;
            }

            SystemManager.Instance.LOGGER.InfoFormat(
                    "チェック結果格納 => {0} : 件数={1}, 不整合有無={2}", table, cnt, hasError);
            // With no results the log shows 0 rows and the method returns false.
            return hasError;
        }


        /// <summary>
        /// 指定したチェック結果テーブル群領域のページノードを参照する
        /// </summary>
        /// <param name="conn">DB接続オブジェクト</param>
        /// <param name="tables">対象のテーブル名一覧</param>
        /// <returns>ページノードID一覧</returns>
        public IEnumerable<long> QueryErrorPageNodeIds(DBConnection conn, IEnumerable<string> tables)
        {
            var validated = ValidateTableNames(tables);
            // ToList materializes the filter, so ExistTable runs once per table rather than again
            // on every enumeration below.
            validated = validated.Where((table) => conn.ExistTable(table)).ToList();
            // No known table exists, so no SQL is issued.
            if (!validated.Any())
            {
                // データが存在しない場合
                return Enumerable.Empty<long>();
            }

            // Each table contributes the page node ids of its rows with ERROR = 1.
            var queries = validated.Select((table) => string.Format("SELECT DISTINCT PageNodeId FROM {0} WHERE ERROR = 1", table));
            // UNION already removes duplicates across tables; e.g. tables with ids {3,5} and {5,7}
            // give 3, 5, 7.
            var sql = string.Format("SELECT DISTINCT PageNodeId FROM ({0})", string.Join(" UNION ", queries));    
            // Field<long> expects SQLite integers to come back as Int64; the projection over the
            // returned DataTable is lazy.
            return conn.Execute(sql).AsEnumerable().Select((rec) => rec.Field<long>("PageNodeId"));
        }


        /// <summary>
        /// 指定したチェック結果テーブルのエラーを参照する。
        /// </summary>
        /// <param name="conn">DB接続オブジェクト</param>
        /// <param name="table">テーブル名</param>
        /// <returns>不整合一覧</returns>
        public DataTable QueryErrorData(DBConnection conn, string table)
        {
            // Only error rows are returned, sorted by Label then Address; LocationNo and Error are
            // not selected.
            string sql = string.Format(
                    "SELECT  Handle, PageNodeId, Label, Address, Message FROM {0} WHERE ERROR = 1 ORDER BY Label, Address", table);
            return conn.Execute(sql);
        }


        /// <summary>
        /// Returns the handles of error rows on a single page node; the id is formatted into the
        /// SQL as a number.
        /// </summary>
        public DataTable QueryErrorSymbolHandles(DBConnection conn, string table, long pageNodeId )
        {
            string sql = string.Format(
                    "SELECT Handle FROM {0} WHERE ERROR = 1 AND PageNodeId={1}", table, pageNodeId);
            return conn.Execute(sql);
        }


        /// <summary>
        /// テーブル中の結果サマリを参照する
        /// </summary>
        /// <param name="conn">DB接続オブジェクト</param>
        /// <param name="table">テーブル名</param>
        /// <returns>チェック結果サマリ (true:不整合が存在する / false:不整合が存在しない / null:実行されていない)</returns>
        public bool? QuerySummary(DBConnection conn, string table)
        {
            // A missing table gives null, the same as an empty table, meaning the check has not
            // produced results.
            if (!conn.ExistTable(table))
            {
                return null;
            }

            // データ存在確認
            if ((long)conn.ExecuteScaler(string.Format("SELECT COUNT(Handle) FROM (SELECT Handle FROM {0} LIMIT 1)", table)) == 0)
            {
                return null;
            }

            // エラーデータ存在確認
            return (long)conn.ExecuteScaler(string.Format("SELECT COUNT(Handle) FROM (SELECT Handle FROM {0} WHERE ERROR = 1 LIMIT 1)", table)) > 0;
        }


        /// <summary>
        /// すべてのサマリを確認する
        /// </summary>
        /// <param name="conn">DB接続オブジェクト</param>
        /// <returns>チェック結果サマリ一覧 (テーブル名 => true:不整合が存在する / false:不整合が存在しない / null:実行されていない)</returns>
        public IDictionary<string, bool?> QuerySummaryAll(DBConnection conn)
        {
            // Each name in AllTables is distinct, so Add never collides and the dictionary has one
            // entry per table.
            var dict = new Dictionary<string, bool?>();
            foreach (var table in AllTables)
            {
                var check = this.QuerySummary(conn, table);
                dict.Add(table, check);
            }

            return dict;
        }

        /// <summary>
        /// 文字列があればSQL文字列リテラルに、なければNULLにする
        /// </summary>
        private static string StringOrDBNull(string str)
        {
            // A non-null string is escaped and wrapped in single quotes, e.g. "A" becomes 'A';
            // null becomes the bare keyword NULL, while an empty string becomes '' and not NULL.
            return (str != null) ? new StringBuilder("'").Append(StringUtils.EscapeSql(str)).Append("'").ToString() : "NULL";
        }

        /// <summary>
        /// チェック結果単位
        /// </summary>
        public class CheckResult
        {
            /// <summary> シンボルハンドル </summary>
            public string Handle { get; set; }
            /// <summary>図面番号</summary>
            public string Label { get; set; }
            public string LocationNo { get; set; }
            /// <summary> ページノードID </summary>
            public long PageNodeId { get; set; }
            /// <summary> 収納盤名称 </summary>
            public string Address { get; set; }
            /// <summary> チェック結果 (0:正常 1:異常) </summary>
            public int Error { get; set; }
            /// <summary> 結果メッセージ </summary>
            public string Message { get; set; }
        }
    }
}
