using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.DBManager
{
    /// <summary>
    /// Keeps a snapshot of a project DB query (rows keyed by their PageNodeId and Handle columns)
    /// and finds the rows added, deleted or changed when the query is read again.
    /// </summary>
    public class DBTableDiff
    {
        public const string PageNodeIdColumn = "PageNodeId";
        public const string HandleColumn = "Handle";

        /// <summary>
        /// A null snapshot counts as an empty table, so every row of the next table comes out
        /// Added.
        /// </summary>
        public DBTableDiff(DataTable oldTable)
        {
            OldTable = oldTable ?? new DataTable();
            AllDiff = new List<ObjectDiff>();
        }

        /// <summary>The snapshot taken before the change.</summary>
        public DataTable OldTable { get; }

        /// <summary>The table read by the last GetDiff.</summary>
        public DataTable NewTable { get; private set; }

        /// <summary>Every added, deleted or changed row found by the last GetDiff.</summary>
        public IList<ObjectDiff> AllDiff { get; private set; }

        public void GetDiff(DataTable newTable)
        {
            NewTable = newTable ?? new DataTable();
            // If either table lacks the PageNodeId or Handle column, it yields no rows. A new
            // table without them reports every old row as Deleted.
            var oldRows = ToDictionary(OldTable);
            var newRows = ToDictionary(NewTable);
            var diffs = new List<ObjectDiff>();

            foreach (var entry in newRows)
            {
                DataRow oldRow;
                if (!oldRows.TryGetValue(entry.Key, out oldRow))
                {
                    diffs.Add(new ObjectDiff(entry.Key.Item1, entry.Key.Item2, ObjectDiff.eState.Added, Compare(null, entry.Value)));
                    continue;
                }
                // Materialized because the values are read twice: by Any here and again from the
                // stored diff.
                var values = Compare(oldRow, entry.Value).ToList();
                if (values.Any(v => v.HasChange))
                {
                    diffs.Add(new ObjectDiff(entry.Key.Item1, entry.Key.Item2, ObjectDiff.eState.Modified, values));
                }
            }
            foreach (var entry in oldRows.Where(e => !newRows.ContainsKey(e.Key)))
            {
                diffs.Add(new ObjectDiff(entry.Key.Item1, entry.Key.Item2, ObjectDiff.eState.Deleted, Compare(entry.Value, null)));
            }
            AllDiff = diffs;
        }

        /// <summary>Whether a column takes part in the comparison.</summary>
        protected virtual bool IsCompared(string columnName)
        {
            return true;
        }

        private IEnumerable<ValueDiff> Compare(DataRow oldRow, DataRow newRow)
        {
            // Union of both rows' columns, so a column on one side only is compared with null. Old
            // A,B and new B,C compare A, B and C.
            var columns = (oldRow ?? newRow).Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Union((newRow ?? oldRow).Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName))
                .Where(IsCompared);
            foreach (var name in columns)
            {
                yield return new ValueDiff(name, Get(oldRow, name), Get(newRow, name));
            }
        }

        private static object Get(DataRow row, string column)
        {
            return row != null && row.Table.Columns.Contains(column) ? row[column] : null;
        }

        private static Dictionary<Tuple<long, string>, DataRow> ToDictionary(DataTable table)
        {
            var rows = new Dictionary<Tuple<long, string>, DataRow>();
            if (!table.Columns.Contains(PageNodeIdColumn) || !table.Columns.Contains(HandleColumn))
            {
                return rows;
            }
            foreach (DataRow row in table.Rows)
            {
                // Convert.ToInt64 throws on a DBNull PageNodeId. A DBNull Handle becomes an empty
                // string.
                var key = Tuple.Create(Convert.ToInt64(row[PageNodeIdColumn]), Convert.ToString(row[HandleColumn]));
                // With a duplicate key, the later row overwrites the earlier, so only the last one
                // is compared.
                rows[key] = row;
            }
            return rows;
        }
    }
}
