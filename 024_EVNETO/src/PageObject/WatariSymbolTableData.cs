/*
 * Queries the DWG_WatariSymbol table through an SQLite connection to find jumpers and the pages
 * they sit on. QueryConnectedPageIds finds the other pages that hold jumpers with given signal
 * codes; it binds each code as a named parameter built by JoinSignalCodes. The two handle queries
 * return handle and page pairs, either for every page or for listed pages. The class holds no
 * state, so one instance can be reused across calls.
 */
using System.Collections.Generic;
using System.Linq;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.ApplicationServices;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;

using System.Data.SQLite;

namespace EVNETO.PageObject
{
    /// <summary>渡り線シンボルと他ページへの接続の関係を扱う処理</summary>
    public class WatariSymbolTableData
    {
        /// <summary>初期化する。</summary>
        public WatariSymbolTableData()
        {
        }

        /// <summary>SQL中の信号記号名一覧表記（パラメータを登録する）</summary>
        /// <param name="command">パラメータを登録するコマンド</param>
        /// <param name="signalCodes">信号記号名一覧</param>
        /// <returns>SQL中の信号記号名一覧表記</returns>
        private static string JoinSignalCodes(SQLiteCommand command, IEnumerable<string> signalCodes)
        {
            // Each distinct non-null code gets its own parameter name, numbered from 0. Example:
            // codes ["A", null, "A", "B"] become @signalCode0 = "A" and @signalCode1 = "B", and
            // the method returns "@signalCode0,@signalCode1".
            List<string> names = new List<string>();
            foreach (string signalCode in signalCodes.Where(code => code != null).Distinct())
            {
                string name = "@signalCode" + names.Count;
                command.Parameters.AddWithValue(name, signalCode);
                names.Add(name);
            }
            // With no codes left, '' is used so the IN list still has one item.
            return names.Count == 0 ? "''" : string.Join(",", names);
        }

        /// <summary>指定の信号記号名を持つ接続点を持つ渡り線を持つ、指定ページ以外のページノードＩＤ一覧を返却する。</summary>
        /// <param name="conn">ダム図用SQLite接続オブジェクト</param>
        /// <param name="selfPageId">指定ページノードＩＤ</param>
        /// <param name="signalCodes">信号記号名一覧</param>
        /// <returns>指定の信号記号名と接続している渡り線を持つ指定ページ以外のページノードＩＤ一覧</returns>
        public IEnumerable<long> QueryConnectedPageIds(DBConnection conn, long selfPageId, IEnumerable<string> signalCodes)
        {
            List<long> ret = new List<long>();
            using (SQLiteCommand command = conn.Connection.CreateCommand())
            {
                // The parameters must be registered on this same command before it runs, which is
                // why the command is created first and passed to JoinSignalCodes. selfPageId is
                // formatted into the text as a number. DISTINCT makes each page appear once even
                // when several jumpers match.
                string sql = string.Format("SELECT DISTINCT PageNodeId FROM DWG_WatariSymbol WHERE PageNodeId != {0} AND SignalCode IN ({1})", selfPageId, JoinSignalCodes(command, signalCodes));
                SystemManager.Instance.LOGGER.DebugFormat("sql: {0}", sql);

                command.CommandText = sql;
                SystemManager.Instance.LOGGER.Info("DWG_WatariSymbolテーブルの値を取得開始");
                SQLiteDataReader reader = command.ExecuteReader();
                SystemManager.Instance.LOGGER.Info("DBデータをList<long>に変換開始");
                while (reader.Read())
                {
                    // Column 0 is PageNodeId, read as a 64-bit integer.
                    ret.Add(reader.GetInt64(0));
                }
                SystemManager.Instance.LOGGER.Info("DBデータをList<long>に変換完了");
                SystemManager.Instance.LOGGER.Info("DWG_WatariSymbolテーブルの値を取得完了");
            }

            return ret;
        }


        /// <summary>指定の信号記号名を持つ渡り線の、ＩＪＥＯオブジェクトＩＤ一覧を返却する。</summary>
        /// <param name="conn">ダム図用SQLite接続オブジェクト</param>
        /// <returns>ＩＪＥＯオブジェクトＩＤ一覧</returns>
        public ISet<EVNETOObjId> QueryAllPageHandles(DBConnection conn)
        {
            // This string only feeds the debug log; the command text set below is the same query.
            string sql = "SELECT DISTINCT Handle, PageNodeId FROM DWG_WatariSymbol";
            SystemManager.Instance.LOGGER.DebugFormat("sql: {0}", sql);

            HashSet<EVNETOObjId> ret = new HashSet<EVNETOObjId>();
            SystemManager.Instance.LOGGER.Info("DB接続開始");
            using (SQLiteCommand command = conn.Connection.CreateCommand())
            {
                SystemManager.Instance.LOGGER.Info("DB接続完了");
                command.CommandText = "SELECT DISTINCT Handle, PageNodeId FROM DWG_WatariSymbol";
                SystemManager.Instance.LOGGER.Info("DWG_WatariSymbolテーブルからISTINCT Handle, PageNodeIdの値を取得開始");
                SQLiteDataReader reader = command.ExecuteReader();
                SystemManager.Instance.LOGGER.Info("DWG_WatariSymbolテーブルからISTINCT Handle, PageNodeIdの値を取得完了");
                SystemManager.Instance.LOGGER.Info("DBデータをHashSet<EVNETOObjId>に変換開始");
                while (reader.Read())
                {
                    // Each row becomes an EVNETOObjId of page and handle. DISTINCT in the query
                    // already removes repeated handle and page pairs.
                    var handle = reader.GetString(0);
                    var pageNodeId = reader.GetInt64(1);
                    ret.Add(new EVNETOObjId(pageNodeId, handle));
                }
                SystemManager.Instance.LOGGER.Info("DBデータをHashSet<EVNETOObjId>に変換完了");
            }

            return ret;
        }

        /// <summary>指定の信号記号名を持つ渡り線の、ＩＪＥＯオブジェクトＩＤ一覧を返却する。</summary>
        /// <param name="conn">ダム図用SQLite接続オブジェクト</param>
        /// <param name="pageNodeIds">対象ページのＩＤ</param>
        /// <returns>ＩＪＥＯオブジェクトＩＤ一覧</returns>
        public ISet<EVNETOObjId> QueryPageHandles(DBConnection conn, IEnumerable<long> pageNodeIds)
        {
            // A null or empty page list returns an empty set without querying.
            if (pageNodeIds == null || !pageNodeIds.Any())
            {
                SystemManager.Instance.LOGGER.WarnFormat("対象のページの指定無し : pageNodeIds={0}", pageNodeIds);
                return new HashSet<EVNETOObjId>();
            }

            // The page ids are long values joined with commas into the IN list; for example, [3,
            // 7] gives "PageNodeId IN (3,7)". pageNodeIds is enumerated here a second time after
            // Any().
            string sql = string.Format("SELECT DISTINCT Handle, PageNodeId FROM DWG_WatariSymbol WHERE PageNodeId IN ({0})", string.Join(",", pageNodeIds));

            HashSet<EVNETOObjId> ret = new HashSet<EVNETOObjId>();
            using (SQLiteCommand command = conn.Connection.CreateCommand())
            {
                command.CommandText = sql;
                SQLiteDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    var handle = reader.GetString(0);
                    var pageNodeId = reader.GetInt64(1);
                    ret.Add(new EVNETOObjId(pageNodeId, handle));
                }
            }

            return ret;
        }
    }
}
