/*
 * Queries the DWG_SenbanSymbol table for the page node id and handle of every symbol whose wire
 * number is shared with at least one row marked Kakutei = 1, and returns them as EVNETOObjId
 * values.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.PageObject
{
    public class WireNoSymbolTableData
    {
        public WireNoSymbolTableData()
        {
        }

        /// <summary>
        /// 確定フラグ = 1となっている線番を保持
        /// </summary>
        /// <returns>data型のIEnumerable、Where句の切り出しはDWG_SenbanSymbol.sqlに記載</returns>
        public IEnumerable<EVNETOObjId> QueryKakuteiWireNo(DBConnection conn)
        {
            #region sqlデータ

            // The subquery picks confirmed wire numbers and the outer query returns every row
            // carrying those numbers, so unconfirmed rows sharing a confirmed number are included;
            // no matching rows give an empty sequence.
            string sql = @"SELECT PageNodeId, Handle FROM DWG_SenbanSymbol WHERE WireNo IN (SELECT WireNo FROM DWG_SenbanSymbol WHERE Kakutei = 1)";

            #endregion sqlデータ

            SystemManager.Instance.LOGGER.InfoFormat("sql : {0}", sql);
            SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルのPageNodeId, Handleの値を取得開始");
            DataTable dt = conn.Execute(sql);
            SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolテーブルのPageNodeId, Handleの値を取得完了");
            // The query has already run; the rows are only turned into EVNETOObjId values as the
            // result is enumerated.
            return from row in dt.Rows.Cast<DataRow>()
                   select new EVNETOObjId(row.Field<long>("PageNodeId"), row.Field<string>("Handle"));
        }
    }
}
