/*
 * Maintains the DWG_ReportSet table of the project database. Each row links a set Number and a
 * pIndex position, which together form the primary key, to a page node id and a drawing handle.
 * The constructor creates the table if it is missing and loads all rows into the cached _tbl.
 * GetRow and GetMambers search only that cache. AddNewRow reloads the cache before inserting,
 * while DeleteReportSetRow runs SQL directly without refreshing it.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using System.Data;

namespace EVNETO.Report.Editor
{
    public class ReportSetUtility
    {
        #region 定数
        /// <summary>
        /// Cache of the last full SELECT; GetTable and AddNewRow replace it.
        /// </summary>
        private System.Data.DataTable _tbl = new System.Data.DataTable();

        private readonly string allSelect = $"SELECT * FROM {ProjectDBDef.TableNames.DWG_ReportSet}";

        private string QueryCreateReportSetTable =
            $"CREATE TABLE IF NOT EXISTS {ProjectDBDef.TableNames.DWG_ReportSet} (" +
                                      $"{ProjectDBDef.DWG_ReportSet.Number} INTEGER NOT NULL, " +
                                      $"{ProjectDBDef.DWG_ReportSet.PageNodeId} INTEGER NOT NULL, " +
                                      $"{ProjectDBDef.DWG_ReportSet.Handle} TEXT NOT NULL, " +
                                      $"{ProjectDBDef.DWG_ReportSet.pIndex} INTEGER NOT NULL, " +
                                      $"PRIMARY KEY " +
                                        $"({ProjectDBDef.DWG_ReportSet.Number}, " +
                                         $"{ProjectDBDef.DWG_ReportSet.pIndex})" +
                                      $")";

        #endregion

        /// <summary>
        /// CreateTable must run before GetTable so that the SELECT finds the table.
        /// </summary>
        public ReportSetUtility(DBConnection conn)
        {
            CreateTable(conn);
            GetTable(conn);
        }
        /// <summary>
        /// Refreshes the cache from the database and returns the cache object itself, so changes
        /// made by the caller are seen by later GetRow calls.
        /// </summary>
        public DataTable GetTable(DBConnection conn)
        {
            DataTable Result = new DataTable();

            using (DBConnectionAdapter sqlAdapter = new DBConnectionAdapter(conn))
            {
                _tbl = sqlAdapter.Execute(allSelect);
            }
            return _tbl;
        }

        public void CreateTable(DBConnection conn)
        {
            conn.Execute(QueryCreateReportSetTable);
        }

        /// <summary>
        /// Returns the highest Number in use, or 0 when the table has no rows. Rows are counted
        /// first, so MAX is only queried on a non-empty table. For example, Numbers 1, 1 and 3 give
        /// 3.
        /// </summary>
        public int GetNumMax(DBConnection conn)
        {
            int Result = 0;
            bool Exist = false;
            string selectCountQuarey = $"SELECT COUNT(*) From {ProjectDBDef.TableNames.DWG_ReportSet}";

            DataTable Tbl = new DataTable();
            using (DBConnectionAdapter sqlAdapter = new DBConnectionAdapter(conn))
            {
                if (int.Parse(sqlAdapter.Execute(selectCountQuarey).Rows[0][0].ToString()) > 0)
                {
                    Exist = true;
                }
            }

            if (Exist)
            {
                string selectMaxQuarey = $"SELECT MAX(Number) From {ProjectDBDef.TableNames.DWG_ReportSet}";

                using (DBConnectionAdapter sqlAdapter = new DBConnectionAdapter(conn))
                {
                    Result = int.Parse(sqlAdapter.Execute(selectMaxQuarey).Rows[0][0].ToString());
                }
            }

            return Result;
        }

        public void AddNewRow(DBConnection conn, int number, int pageNodeId, string handle, int pindex)
        {
            using (DBConnectionAdapter sqlAdapter = new DBConnectionAdapter(conn))
            {
                _tbl = sqlAdapter.Execute(allSelect);

                // When the SELECT yields no columns, the schema is built by hand in table order,
                // so the positional Rows.Add below matches Number, PageNodeId, Handle and pIndex.
                if (_tbl.Columns.Count == 0)
                {
                    _tbl.Columns.Add($"{ProjectDBDef.DWG_ReportSet.Number}", typeof(int));
                    _tbl.Columns.Add($"{ProjectDBDef.DWG_ReportSet.PageNodeId}", typeof(int));
                    _tbl.Columns.Add($"{ProjectDBDef.DWG_ReportSet.Handle}", typeof(string));
                    _tbl.Columns.Add($"{ProjectDBDef.DWG_ReportSet.pIndex}", typeof(int));
                }

                _tbl.Rows.Add(number, pageNodeId, handle, pindex);

                // The added row is sent to the database through the same adapter that loaded the
                // table.
                sqlAdapter.Update(_tbl);
            }
        }

        /// <summary>
        /// Finds cached rows that match both page id and handle, then adds every row sharing each
        /// match's Number, so whole sets are returned. A set matched by several rows is added once
        /// per match. Integer columns are read as long.
        /// </summary>
        public List<DataRow> GetRow(string handle, long pageId)
        {
            List<DataRow> Row = new List<DataRow>();

            foreach (DataRow rs in _tbl.Rows)
            {
                if (rs.Field<long>(ProjectDBDef.DWG_ReportSet.PageNodeId) == pageId &&
                    rs.Field<string>(ProjectDBDef.DWG_ReportSet.Handle) == handle)
                {
                    var Number = rs.Field<long>(ProjectDBDef.DWG_ReportSet.Number);

                    Row.AddRange(_tbl.Select($"{ProjectDBDef.DWG_ReportSet.Number}={Number}").ToList());
                }
            }
            return Row;
        }
        public List<ReportSetRecord> GetMambers(string handle, long pageId)
        {
            List<ReportSetRecord> Member = new List<ReportSetRecord>();
            var rows = GetRow(handle, (int)pageId);

            foreach (DataRow row in rows)
            {
                // Rows for which FromRow returns null are skipped.
                var record = ReportSetRecord.FromRow(row);
                if (record != null)
                {
                    Member.Add(record);
                }
            }
            return Member;
        }

        /// <summary>
        /// Removes one member, identified by Number and pIndex, directly in the database. _tbl
        /// keeps the row until the next reload, and the method returns true once Execute completes.
        /// </summary>
        public bool DeleteReportSetRow(DBConnection conn, long number, long index)
        {
            var deleteQuery =
                $"DELETE FROM" +
                $" {ProjectDBDef.TableNames.DWG_ReportSet}" +
                $" WHERE {ProjectDBDef.DWG_ReportSet.Number} = {number} " +
                $"AND {ProjectDBDef.DWG_ReportSet.pIndex}={index} ";

            conn.Execute(deleteQuery);
            return true;
        }
    }
}
