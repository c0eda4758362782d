/*
 * Keeps a report DataTable, parsed by the base ReportEditor, in step with drawing symbols that
 * were added, changed or deleted. Parse adds a "Handles" column in which each row lists the ids of
 * the symbols it was built from. ApplyChange sends each ChangedSymbol to DeleteFromTable,
 * AddToTable or UpdateRow, and these find rows by those ids. Each of them rebuilds cells per
 * report category from the project database, reached through the shared DBConnection. Commit then
 * writes the row index of every remaining id back into ReportXData and reports whether that
 * mapping changed. The row-lookup helpers read the Handles column, so Parse has to run first.
 */
using Itjp.Ijcad.DatabaseServices;
using EVNETO.Cabinet;
using EVNETO.Command;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.DBManager;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Report.Editor
{
    /// <summary>
    /// Report editor that ties each report row to its source symbols through the serialized id list
    /// in the Handles column and edits rows in place when symbols change.
    /// </summary>
    class EVNETOReportEditor : ReportEditor
    {
        /// <summary>
        /// Result of ApplyChange; None means no branch matched or the chosen action found or wrote
        /// no row.
        /// </summary>
        public enum ApplyStatus
        {
            None,
            Added,
            Updated,
            Deleted
        }
        /// <summary>
        /// Holds the report's category, conditions, locations and the symbol-to-row index list that
        /// Parse reads and Commit rewrites.
        /// </summary>
        public ReportXData ReportXData { get; private set; }
        /// <summary>
        /// Optional; when set, GetCellValue fills XREF from it and the net list and parts
        /// generators receive it; when null, XREF keeps the symbol's attribute value.
        /// </summary>
        public AddressAreaTableData AddressTable { get; set; } = null;
        /// <summary>
        /// Project database connection used for every symbol, wire and cable lookup in this class.
        /// </summary>
        private DBConnection _conn = null;
        public EVNETOReportEditor(ReportXData report, ObjectId idReport, DBConnection conn)
            : base(idReport)
        {
            this.ReportXData = report;
            this._conn = conn;
        }
        /// <summary>
        /// Each row index i gets the ids of ReportXData.Symbols whose RowIndex equals i, serialized
        /// with ConvertToString; for example, symbols with RowIndex 0, 0 and 2 give row 0 two ids,
        /// row 1 an empty list and row 2 one id.
        /// </summary>
        public override DataTable Parse()
        {
            var table = base.Parse();
            if (table == null)
                return null;

            table.Columns.Add("Handles");
            foreach (DataRow row in table.Rows)
            {
                // The position in Rows is the same index that Commit stores with AddSymbol, so the
                // mapping round-trips.
                int idx = table.Rows.IndexOf(row);

                var handles = from x in ReportXData.Symbols where x.RowIndex == idx select x.Id;
                row["Handles"] = EVNETOObjId.ConvertToString(handles);
            }   // foreach (row)

            return table;
        }
        /// <summary>
        /// Changes are applied in sequence, so a later change sees rows added or removed by an
        /// earlier one; the per-item statuses are not collected.
        /// </summary>
        public void ApplyChanges(IEnumerable<ChangedSymbol> symbols)
        {
            foreach (var x in symbols)
                ApplyChange(x);
        }
        /// <summary>
        /// Chooses one action: deleted symbols, and symbols that no longer meet the report
        /// condition, are removed; added symbols, and modified symbols not yet in the report, are
        /// added; remaining modified or changed symbols are updated in place.
        /// </summary>
        public ApplyStatus ApplyChange(ChangedSymbol sym)
        {
            var status = ApplyStatus.None;
            // A modified symbol that stops matching the condition is treated as a deletion, not an
            // update.
            bool isMatch = ReportXData.IsMatchCondition(sym);
            if (sym.Status == ObjectDiff.eState.Deleted || !isMatch)
            {
                if(DeleteFromTable(sym))
                    status = ApplyStatus.Deleted;
            }
            else if (sym.Status == ObjectDiff.eState.Added || (sym.Status == ObjectDiff.eState.Modified && !ReportXData.HasSymbol(sym)) && isMatch)
            {
                if(AddToTable(sym))
                    status = ApplyStatus.Added;
            }
            else if (sym.Status == ObjectDiff.eState.Modified || sym.HasChange)
            {
                if(UpdateRow(sym))
                    status = ApplyStatus.Updated;
            }   // if..else

            return status;
        }
        /// <summary>
        /// Collects live rows whose Handles contain the id, either as a same-handle match or as an
        /// OptionItemId with the same page node and handle, so option rows expanded from a symbol
        /// are returned along with its main row.
        /// </summary>
        private List<DataRow> GetSymbolRows(EVNETOObjId sym)
        {
            var rows = new List<DataRow>();
            foreach (DataRow row in this.Report.Rows)
            {
                // Field access on a deleted DataRow throws, so deleted rows are passed over before
                // Handles is read.
                if (row.RowState == DataRowState.Deleted)
                    continue;

                var handles = EVNETOObjId.ConvertToHandles(row["Handles"].ToString());
                var optItems = handles.OfType<OptionItemId>();
                if (!handles.Any(x => x.IsSameHandle(sym)) && !optItems.Any(x => x.PageNodeId == sym.PageNodeId && x.Handle == sym.Handle))
                    continue;
                rows.Add(row);
            }
            return rows;
        }
        /// <summary>
        /// An empty or DBNull cell gives an empty sequence without calling the parser.
        /// </summary>
        private IEnumerable<EVNETOObjId> GetHandles(DataRow r)
        {
            string str = r["Handles"].ToString();
            if (string.IsNullOrEmpty(str))
                return Enumerable.Empty<EVNETOObjId>();

            return EVNETOObjId.ConvertToHandles(str);
        }
        /// <summary>
        /// Appends without checking for duplicates; parts summary rows rely on this to hold one id
        /// per counted unit.
        /// </summary>
        private void AddHandle(DataRow r, EVNETOObjId sym)
        {
            string str = r["Handles"]?.ToString();
            List<EVNETOObjId> handles = null;
            if (string.IsNullOrEmpty(str))
                handles = new List<EVNETOObjId>();
            else
                handles = EVNETOObjId.ConvertToHandles(str).ToList();

            handles.Add(sym);
            r["Handles"] = EVNETOObjId.ConvertToString(handles);
        }
        /// <summary>
        /// Removes every entry with the same handle and returns how many were removed; for example,
        /// [A, A, A, B] minus A leaves [B] and returns 3, which DeleteFromTable subtracts from
        /// COUNT.
        /// </summary>
        private int RemoveHandle(DataRow r, EVNETOObjId sym)
        {
            var handles = EVNETOObjId.ConvertToHandles(r["Handles"].ToString()).ToList();
            if (!handles.Any(x => x.IsSameHandle(sym))) return 0;

            var oldCount = handles.Count;

            handles.RemoveAll(x => x.IsSameHandle(sym));
            var newCount = handles.Count;

            // An emptied list is stored as an empty string, which GetHandles and HandleCount read
            // as no ids.
            if (handles.Any())
                r["Handles"] = EVNETOObjId.ConvertToString(handles);
            else
                r["Handles"] = string.Empty;
            return (oldCount - newCount);
        }
        /// <summary>
        /// Number of serialized ids in the row, duplicates included; 0 for an empty cell.
        /// </summary>
        private int HandleCount(DataRow r)
        {
            string str = r["Handles"].ToString();
            if (string.IsNullOrEmpty(str))
                return 0;

            return EVNETOObjId.ConvertToHandles(str).Count();
        }
        private static PageSymbolRecord GetPageSymbolRecord(EVNETOObjId sym, DBConnection conn)
        {
            return GetPageSymbolRecord(sym.PageNodeId, sym.Handle, conn);
        }
        /// <summary>
        /// Looks the symbol up in DWG_PageSymbol by page node id and handle and falls back to
        /// DWG_Cable; exactly one row is required in either table, so zero or several matches count
        /// as not found and give null.
        /// </summary>
        public static PageSymbolRecord GetPageSymbolRecord(long pageId, string handle, DBConnection conn)
        {
            if (conn == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("DBConnection is null.");
                return null;
            }
            // Single quotes are doubled so the handle stays one SQL string literal; a null handle
            // interpolates as an empty string.
            string safeHandle = handle?.Replace("'", "''");
            // 回路記号はDWG_PageSymbolに含まれる
            string sql = $"SELECT * FROM {EVNETOApp.ProjectDBDef.TableNames.DWG_PageSymbol} WHERE {EVNETOApp.ProjectDBDef.DWG_PageSymbol.PageNodeId} = {pageId} AND {EVNETOApp.ProjectDBDef.DWG_PageSymbol.Handle} = '{safeHandle}'";
            DataTable result = conn.Execute(sql);
            PageSymbolRecord rec = null;
            // A page symbol row is wrapped directly, and the cable table is queried only when this
            // lookup does not give exactly one row.
            if( result.Rows.Count == 1)
            {
                rec = new PageSymbolRecord(result.Rows[0], true);
            }
            else
            {
                // The cable query uses the DWG_PageSymbol column names for PageNodeId and Handle,
                // so it expects the cable table to use the same names.
                sql = $"SELECT * FROM {EVNETOApp.ProjectDBDef.TableNames.DWG_Cable} WHERE {EVNETOApp.ProjectDBDef.DWG_PageSymbol.PageNodeId} = {pageId} AND {EVNETOApp.ProjectDBDef.DWG_PageSymbol.Handle} = '{safeHandle}'";
                result = conn.Execute(sql);
                if (result.Rows.Count == 1)
                {
                    // ケーブルはDWG_Cableに含まれる
                    var cable = Command.Cable.CableRecord.GetRecord(result.Rows[0]);
                    // If GetRecord returns null, rec stays null and the method returns null
                    // without logging.
                    if (cable != null)
                        rec = new PageSymbolRecord(cable);
                }
                else
                {
                    // The failed query text is logged at Info level before the Error entry.
                    EVNETOApp.SystemManager.Instance.LOGGER.Info(sql);
                    EVNETOApp.SystemManager.Instance.LOGGER.Error($"Failed to get symbol from DWG_PageSymbol.");
                    return null;
                }
            }
            return rec;
        }
        /// <summary>
        /// In a parts summary a row can stand for several symbols, so its ids are removed one
        /// symbol at a time, and the row is deleted only when no ids remain or COUNT drops to zero
        /// or below. All other categories delete every matching row.
        /// </summary>
        private bool DeleteFromTable(ChangedSymbol sym)
        {
            List<DataRow> rows = GetSymbolRows(sym);

            if (!rows.Any()) return false;

            if(ReportXData.Category == SheetAttribute.Category.BuhinShukei)
            {
                foreach(var row in rows)
                {
                    // origCount is the number of entries removed for this symbol, which equals the
                    // units it added to COUNT.
                    var origCount = RemoveHandle(row, sym);

                    // An empty id list means no symbol backs the row any more.
                    if(HandleCount(row) == 0)
                    {
                        row.Delete();
                    }
                    else
                    {
                        // 員数
                        if(row.Table.Columns.Contains("COUNT"))
                        {
                            // COUNT is read as a string; when it does not parse as an integer, the
                            // count is left as it is. For example, "5" with 3 entries removed
                            // becomes "2", and "3" with 3 removed reaches 0 and deletes the row.
                            var str = row.Field<string>("COUNT");
                            int i = 0;
                            if(int.TryParse(str, out i))
                            {
                                i -= origCount;
                                if (i <= 0)
                                {
                                    row.Delete();
                                    // Moves to the next row so TAG is not rebuilt for a row that
                                    // was just deleted.
                                    continue;
                                }
                                row.SetField<string>("COUNT", i.ToString());
                            }
                        }

                        if(row.Table.Columns.Contains("TAG"))
                        {
                            var tags = new List<string>();
                            // TAG is rebuilt from the remaining ids, each looked up again in the
                            // database; ids whose record is no longer found are dropped, and
                            // distinct tags are sorted and comma-joined, so Q2, Q1, Q2 gives
                            // "Q1,Q2".
                            var records = GetHandles(row).Select(x => GetPageSymbolRecord(x, this._conn)).ToList();
                            records.RemoveAll(t => t == null);
                            if (records.Any())
                                tags.AddRange(records.Select(t => t.Tag).Distinct());

                            tags.Sort();
                            row.SetField<string>("TAG", string.Join(",", tags));
                        }
                    }
                }   // foreach(row)
                // Returns here so the parts summary rows are not also passed to the delete-all
                // loop below.
                return true;
            }
            else if(ReportXData.Category == SheetAttribute.Category.DeviceList && sym.ItemType==ChangedSymbol.eItemType.Cabinet)
            {
                // 配電盤図の場合のみ削除する
                ReportXData.RemoveLocation(sym.Tag);
            }

            // Every row found by GetSymbolRows is deleted, including option rows matched by page
            // node and handle.
            foreach (var row in rows)
            {
                row.Delete();
            }
            return true;
        }
        /// <summary>
        /// Reuses the first row whose non-auto-increment cells are all empty, otherwise appends a
        /// new row, and fills each column from GetCellValue; returns null only when rec is null.
        /// </summary>
        private DataRow AddSymbolToLast(PageSymbolRecord rec, SenbanInfoRecord wireFrom, SenbanInfoRecord wireTo)
        {
            if (rec == null) return null;

            DataRow row = null;
            for (int i = 0; i < this.Report.Rows.Count; ++i)
            {
                DataRow r = this.Report.Rows[i];
                bool hasValue = false;

                foreach (DataColumn column in this.Report.Columns)
                {
                    if (column.AutoIncrement) continue;

                    string value = System.Convert.ToString(r[column]);
                    if (string.Compare(column.ColumnName, "Handles", true) == 0)
                    {
                        // A serialized empty id list "[]" does not count as content, so a row
                        // holding only that is reused.
                        value = value.Replace("[]", "");
                    }

                    if (!string.IsNullOrEmpty(value))
                    {
                        hasValue = true;
                        break;
                    }
                }

                if (!hasValue)
                {
                    row = r;
                    break;
                }
            }

            if (row == null)
            {
                // NewRow only creates the row, and Rows.Add attaches it before any cells are
                // written.
                row = this.Report.NewRow();
                this.Report.Rows.Add(row);
            }

            foreach (DataColumn col in row.Table.Columns)
            {
                if (col.AutoIncrement)
                    continue;

                string value = GetCellValue(rec, col.ColumnName, wireFrom, wireTo);
                // An empty COUNT value becomes "1", so a single symbol counts as one unit.
                if(string.IsNullOrEmpty(value) && col.ColumnName == "COUNT")
                {
                    value = 1.ToString();
                }

                // A null value from GetCellValue, as for the NO column, leaves the existing cell
                // untouched.
                if (value != null)
                    row[col] = value;
            }

            return row;
        }
        /// <summary>
        /// Makes the row set hold exactly itemCount rows. It grows by inserting rows after the last
        /// existing one, in table order, each tagged with itemHandle, and it shrinks by deleting
        /// rows from the end in table order. Callers pass a non-empty list, since Max over no rows
        /// would throw.
        /// </summary>
        private void SetRowCount(List<DataRow> rows, int itemCount, EVNETOObjId itemHandle)
        {
            // 行を増やす
            if (itemCount > rows.Count)
            {
                int num = itemCount - rows.Count;
                // maxRow is taken before any insert; for rows at 4 and 5 and itemCount 4, new rows
                // go to positions 6 and 7, staying contiguous.
                var maxRow = rows.Max(r => this.Report.Rows.IndexOf(r));
                for (int i = 0; i < num; i++)
                {
                    var newRow = this.Report.NewRow();
                    this.Report.Rows.InsertAt(newRow, maxRow + 1 + i);
                    rows.Add(newRow);
                    AddHandle(newRow, itemHandle);
                }
                return;
            }   // if (番号数)

            // 行数を減らす
            if (itemCount < rows.Count)
            {
                // 行の順に並べ替える
                var orderedRows = rows.OrderBy(r => this.Report.Rows.IndexOf(r)).ToList();
                // The caller's list is reordered in place, so callers that pair rows[i] with
                // record i follow table order after a shrink.
                rows.Clear();
                rows.AddRange(orderedRows);

                // For rows at 4 and 5 and itemCount 1, the row at 5 is deleted and the one at 4
                // kept.
                while (rows.Count > itemCount)
                {
                    var last = rows.Last();
                    rows.Remove(last);
                    last.Delete();
                }
            }   // if (要素数)
        }
        /// <summary>
        /// Returns the cell text for one column: NO is never filled, TERMINAL reads attribute
        /// TERMINAL01, XREF can come from the address table, and _FROM/_TO columns take wire data
        /// from the given wire records.
        /// </summary>
        private string GetCellValue(PageSymbolRecord rec, string columnName, SenbanInfoRecord wireFrom = null, SenbanInfoRecord wireTo = null)
        {
            const string TERMINAL = "TERMINAL";
            const string TERMINAL01 = "TERMINAL01";

            // Returning null makes callers skip the cell, which preserves NO and any column when
            // there is no record.
            if (rec == null || string.IsNullOrEmpty(columnName) || columnName == "NO") return null;

            var attrName = columnName;
            if (columnName == TERMINAL)
                attrName = TERMINAL01;

            // The attribute row value is preferred, and the plain attribute is used only when that
            // gives null.
            string value = rec.GetAttributeRow(attrName);
            if (value == null)
                value = rec.GetAttribute(attrName);

            // XREF is replaced by the address of the symbol's X, Y and page when an address table
            // exists, except in parts summaries, which keep the attribute value.
            if (string.Compare(attrName, "XREF", true) == 0 && AddressTable != null && ReportXData.Category != SheetAttribute.Category.BuhinShukei)
                value = AddressTable.QueryAddress(rec.X, rec.Y, rec.PageNodeId);

            // Matching is on the upper-cased name and anywhere in it, with _FROM checked first;
            // for example, "color_from" asks wireFrom for "COLOR".
            string col = columnName.ToUpper();
            if (wireFrom != null && col.Contains("_FROM"))
            {
                value = wireFrom.GetWireDefValue(col.Replace("_FROM", string.Empty));
            }
            else if (wireTo != null && col.Contains("_TO"))
            {
                value = wireTo.GetWireDefValue(col.Replace("_TO", string.Empty));
            }
            return value;
        }
        /// <summary>
        /// Returns false when the base commit fails, and otherwise returns whether the
        /// symbol-to-row mapping rebuilt from the Handles cells differs from the one before.
        /// </summary>
        public override bool Commit()
        {
            bool ret = base.Commit();
            if (!ret)
                return false;

            // この処理は ReportXData.Symbols へ行番号を指定している。
            // コミット時に一旦リストをクリアするので、
            // コミットした後に行番号が変更されていないかを確認し、
            // 変わっていたらコミット必要、一致していればコミット不要とする。
            List<ReportRowHandle> symbols = this.ReportXData.Symbols.ToList();
            ReportXData.ClearSymbols();
            // Each id is stored with its position in Report.Rows, the same index Parse uses when
            // it loads the table.
            for (int i = 0; i < this.Report.Rows.Count; i++)
            {
                var r = this.Report.Rows[i];
                if (r.RowState == DataRowState.Deleted)
                    continue;

                var syms = GetHandles(r);
                foreach (var sym in syms)
                    ReportXData.AddSymbol(sym, i);
            }

            // SequenceEqual compares both order and elements, so moving a row counts as a change.
            if (symbols.SequenceEqual(ReportXData.Symbols))
                return false;

            return true;
        }
        /// <summary>
        /// Finds the wire attached to the symbol at its from end or to end, together with the wire
        /// number symbol, and returns the first match or null.
        /// </summary>
        private static SenbanInfoRecord GetSenbanInfo(ChangedSymbol sym, bool fromSide, DBConnection conn)
        {
            // fromSide chooses which wire end column must equal the symbol's handle in the join.
            string side = fromSide ? $"{EVNETOApp.ProjectDBDef.DWG_WireElement.FromHandle}" : $"{EVNETOApp.ProjectDBDef.DWG_WireElement.ToHandle}";

            // The wire number table is left-joined, so a wire without a wire number symbol still
            // gives a row, with those columns empty.
            string sql = "SELECT" +
                $" W.{EVNETOApp.ProjectDBDef.DWG_WireElement.FromTerminalNo}," +
                $" W.{EVNETOApp.ProjectDBDef.DWG_WireElement.ToTerminalNo}," +
                $" N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.WireNo}," +
                $" N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.WireName}," +
                $" N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Color}," +
                $" N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Kind}," +
                $" N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Width}," +
                $" N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Desc}," +
                $" N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.WireNumberType}" +
                $" FROM ({EVNETOApp.ProjectDBDef.TableNames.DWG_WireElement} W INNER JOIN {EVNETOApp.ProjectDBDef.TableNames.DWG_PageSymbol} S" +
                $" ON (S.{EVNETOApp.ProjectDBDef.DWG_PageSymbol.PageNodeId} = W.{EVNETOApp.ProjectDBDef.DWG_WireElement.PageNodeId} AND S.{EVNETOApp.ProjectDBDef.DWG_PageSymbol.Handle} = W.{side}))" +
                $" LEFT JOIN {EVNETOApp.ProjectDBDef.TableNames.DWG_SenbanSymbol} N ON (W.{EVNETOApp.ProjectDBDef.DWG_WireElement.WireNoPageNodeId} = N.PageNodeId AND W.{EVNETOApp.ProjectDBDef.DWG_WireElement.WireNoHandle} = N.{EVNETOApp.ProjectDBDef.DWG_SenbanSymbol.Handle})" +
                $" WHERE S.{EVNETOApp.ProjectDBDef.DWG_PageSymbol.PageNodeId} = {sym.PageNodeId} AND S.{EVNETOApp.ProjectDBDef.DWG_PageSymbol.Handle} = '{sym.Handle?.Replace("'", "''")}'";

            var table = conn.Execute(sql);
            if (table != null && table.Rows.Count > 0)
            {
                return new SenbanInfoRecord(table.Rows[0]);
            }

            return null;
        }
        /// <summary>
        /// Attribute definitions whose tag starts with "IJPROJ_" are kept out of the report
        /// columns; every other entity follows the base rule. StartsWith here is case-sensitive.
        /// </summary>
        protected override bool IsSchemaElement(Entity ent)
        {
            if (!base.IsSchemaElement(ent))
                return false;

            var attDef = ent as AttributeDefinition;
            if (attDef != null)
            {
                // 品番・見積・積算属性タグは抜く
                if (attDef.Tag.StartsWith("IJPROJ_"))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Writes COUNT only when the column exists and is of string or long type; any other column
        /// type, a null row or a deleted row is left unchanged.
        /// </summary>
        private void SetCount(DataRow r, int count)
        {
            if (r == null || r.RowState == DataRowState.Deleted)
                return;

            const string TBL_COUNT = "COUNT";
            if (r.Table.Columns.Contains(TBL_COUNT))
            {
                if (r.Table.Columns[TBL_COUNT].DataType == typeof(string))
                    r[TBL_COUNT] = count.ToString();
                else if (r.Table.Columns[TBL_COUNT].DataType == typeof(long))
                    r[TBL_COUNT] = (long)count;
            }
        }
        /// <summary>
        /// Gives 0 for a null or deleted row, a missing COUNT column, or a DBNull or empty cell;
        /// otherwise the value goes through Convert.ToInt32, so "3" gives 3.
        /// </summary>
        private int GetCount(DataRow r)
        {
            if (r == null || r.RowState == DataRowState.Deleted)
                return 0;

            const string TBL_COUNT = "COUNT";
            if (r.Table.Columns.Contains(TBL_COUNT))
            {
                if (r[TBL_COUNT] == DBNull.Value || r[TBL_COUNT] == null || string.IsNullOrEmpty(r[TBL_COUNT].ToString()))
                    return 0;

                return Convert.ToInt32(r[TBL_COUNT]);
            }
            return 0;
        }
        /// <summary>
        /// 物件を追加
        /// </summary>
        /// <param name="changedItem"></param>
        /// <returns></returns>
        private bool AddToTable(ChangedSymbol changedItem)
        {
            var rec = GetPageSymbolRecord(changedItem, this._conn);

            SenbanInfoRecord wireFrom = null;
            SenbanInfoRecord wireTo = null;

            if (ReportXData.Category == SheetAttribute.Category.BuhinShukei)
            {
                if (rec == null)
                    return false;

                // 部品集計書である場合、本体かオプションかを調べて、調べ結果によって集計書への記述を行う。

                // すでに存在するかを調べる
                DataRow hasRow = null;
                // Looks for a live summary row for the same part, meaning the same location
                // number, catalog number and maker.
                foreach (DataRow row in this.Report.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;

                    // Only the first id of a row is compared, because every id in a summary row
                    // shares those three values.
                    EVNETOObjId handle = GetHandles(row).FirstOrDefault();
                    if (handle == null)
                        continue;

                    var trec = GetPageSymbolRecord(handle.PageNodeId, handle.Handle, this._conn);
                    if (trec == null || trec.LocationNo != rec.LocationNo)
                        continue;

                    if (trec.CatalogNo != rec.CatalogNo)
                        continue;

                    if (trec.Maker != rec.Maker)
                        continue;

                    hasRow = row;
                    break;
                }

                // 本体分の部品数を得る
                var options = rec.GetOptions();
                int addedCount = 0;
                // The main part count comes from the catalog database only when an assembly name
                // and main items exist; otherwise options is set to null, so the option expansion
                // below gets null. For example, a catalog count of 2 adds 2 to COUNT.
                if (options != null && !string.IsNullOrEmpty(options.AssemName) && options.MainItems.Any())
                {
                    // The catalog connection is opened for this lookup only and is disposed by the
                    // using block.
                    using (var catConn = new DBConnection(EVNETOApp.SystemManager.Instance.CatalogDBPath, true))
                    {
                        addedCount = Catalog.CatalogManager.GetCount(options.Group, options.AssemName, false, options.MainItems.First(), catConn);
                    }
                }
                else
                    options = null;

                int rowCount = 0;
                if (hasRow == null)
                {
                    // A new row defaults to one unit when the catalog gives no count;
                    // AddSymbolToLast may already have written "1", which SetCount below
                    // overwrites.
                    hasRow = AddSymbolToLast(rec, null, null);
                    if (hasRow != null && addedCount == 0)
                        addedCount = 1;
                }
                else
                {
                    // An existing row adds to its current COUNT, at least one unit.
                    rowCount = GetCount(hasRow);
                    if (addedCount == 0)
                        addedCount = 1;
                }
                // COUNT becomes the existing count plus the added units; for a new row rowCount
                // stays 0.
                SetCount(hasRow, addedCount + rowCount);

                // One id copy per unit, so a later RemoveHandle returns the same number that
                // DeleteFromTable subtracts from COUNT.
                for (int i = 0; i < addedCount; ++i)
                {
                    AddHandle(hasRow, rec.EVNETOId);
                }

                // hasOptionRows maps each option record to the row that will carry it, null until
                // found; rowPartsCounts sums the units each of those rows gains.
                var hasOptionRows = new Dictionary<OptionRecord, DataRow>();
                var rowPartsCounts = new Dictionary<DataRow, int>();
                if (this.ReportXData.IncOptions)
                {
                    // オプションを展開する
                    var opts = OptionRecord.GetOptionRecords(options);
                    // Returning here skips the option TAG and COUNT steps below, which only act on
                    // option rows.
                    if (!opts.Any())
                        return true;    // SPはオプションがないことが多いので見つからないとエラーにしない

                    foreach (var o in opts)
                        hasOptionRows[o] = null;

                    // Scans existing option rows so that an option already listed, with the same
                    // maker and catalog number, is merged into that row rather than given a new
                    // one.
                    foreach (DataRow row in this.Report.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted)
                            continue;

                        var handles = GetHandles(row).OfType<OptionItemId>();
                        if (!handles.Any())
                            continue;

                        foreach (var h in handles)  // SPの各オプション行
                        {
                            // OptionRecord.GetOptionRecord resolves the option item id; when it
                            // gives null, that id is ignored.
                            var opt = OptionRecord.GetOptionRecord(h, null);
                            if (opt == null)
                                continue;

                            foreach (var x in hasOptionRows)
                            {
                                // Only unassigned records are matched, and the break ends the
                                // loop, so one option id claims at most one record and each record
                                // gets at most one row.
                                if (x.Value == null)
                                {
                                    if (x.Key.Maker == opt.Maker && x.Key.CatalogNo == opt.CatalogNo)
                                    {
                                        hasOptionRows[x.Key] = row;
                                        if (!rowPartsCounts.ContainsKey(row))
                                            rowPartsCounts[row] = 0;

                                        rowPartsCounts[row] += x.Key.Count;
                                        break;
                                    }
                                }
                            }   // foreach (hasOption)
                        }   // foreach (Handles)
                    }   // foreach (row)

                    // 見つからない行を追加する
                    foreach (var x in hasOptionRows.ToList())
                    {
                        var row = x.Value;
                        if (row == null)
                        {
                            row = this.Report.NewRow();
                            hasOptionRows[x.Key] = row;
                            rowPartsCounts[row] = x.Key.Count;
                        }

                        // One OptionItemId per unit, carrying the symbol's page node and handle,
                        // so GetSymbolRows finds these rows when the symbol is deleted.
                        for (int i = 0; i < x.Key.Count; ++i)
                            AddHandle(row, new OptionItemId(rec.PageNodeId, rec.Handle, x.Key.Group, x.Key.ItemId));
                    }
                }   // オプションを展開する

                // タグ
                var commited = hasOptionRows.Values.Distinct();
                foreach (var row in commited.ToList())
                {
                    if (row.Table.Columns.Contains("TAG"))
                    {
                        var tag = row.Field<string>("TAG");
                        // A row with an empty TAG, such as a newly created one, keeps it empty;
                        // otherwise the symbol's tag is added once and the list sorted.
                        if (!string.IsNullOrEmpty(tag))
                        {
                            var tags = tag.Split(",".ToCharArray()).Select(x => x.Trim()).ToList();
                            if (!tags.Contains(rec.Tag))
                            {
                                tags.Add(rec.Tag);
                                tags.Sort();
                                tag = string.Join(",", tags);
                                row.SetField<string>("TAG", tag);
                            }
                        }
                    }

                    // For a detached new row GetCount reads an empty cell as 0, so COUNT becomes
                    // the option count, which the fill step below also writes.
                    if (row.Table.Columns.Contains("COUNT"))
                    {
                        var count = GetCount(row);
                        count += rowPartsCounts[row];
                        SetCount(row, count);
                    }
                }

                // まだcommitしてないものはcommitして記述を書いて部品数も書く
                foreach (var o in hasOptionRows)
                {
                    var opt = o.Key;
                    var row = o.Value;

                    // Detached marks the rows created above; they join the table only now and are
                    // filled from the option's values. COUNT takes the option count and empty
                    // values fall back to the symbol's cells, while Handles is skipped because
                    // AddHandle already set it.
                    if (row.RowState == DataRowState.Detached)
                    {
                        this.Report.Rows.Add(row);

                        foreach (DataColumn col in this.Report.Columns)
                        {
                            if (col.AutoIncrement || string.Compare(col.ColumnName, "Handles", true) == 0) continue;

                            string value = opt.GetValue(col.ColumnName);
                            if (string.Compare(col.ColumnName, "COUNT", true) == 0)
                                value = opt.Count.ToString();
                            if (string.IsNullOrEmpty(value))
                                value = GetCellValue(rec, col.ColumnName);

                            if (value != null)
                                row[col] = value;
                        }
                    }
                }

                return true;    // これ以降は処理しない
            }
            else if (ReportXData.Category == SheetAttribute.Category.NetList)
            {
                // Net list records are restricted to the symbol's page, the report's locations and
                // the symbol's tag, then filtered to its handle and sorted; each becomes a row
                // appended at the end and tagged with the symbol's id.
                var netListTable = new Dictionary<ConditionColumn, IEnumerable<object>>()
                {
                    { ConditionColumn.PageNodeId, new List<object>(){changedItem.PageNodeId} },
                    { ConditionColumn.LocationNo, new List<object>(this.ReportXData.Locations) },
                    { ConditionColumn.Tag, new List<object>(){changedItem.Tag} }
                };
                var data = new NetListDataSource(changedItem.DBPath);
                foreach (var r in data.GetRecords(netListTable).Where(x => x.Handle == changedItem.Handle).OrderBy(r => r))
                {
                    var row = this.Report.NewRow();
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        if (col.AutoIncrement) continue;

                        string value = NetListReportGenerator.GetRecordValue(col.ColumnName, r, this.AddressTable);
                        row[col] = value;
                    }
                    // コミットする
                    this.Report.Rows.Add(row);
                    AddHandle(row, changedItem);
                }   // foreach (records)
                return true;    // これ以降はしない
            }
            else if (ReportXData.Category == SheetAttribute.Category.DeviceList)
            {
                // Device list rows are inserted at reportRowIndex, which defaults to the end of
                // the table.
                var cman = CabinetManager.GetManager(this._conn.Path, true);
                var generator = new DeviceListReportGenerator();
                generator.IncludeOptions = this.ReportXData.IncOptions;

                int reportRowIndex = this.Report.Rows.Count;
                var addItems = new List<object>();
                if (changedItem.ItemType == ChangedSymbol.eItemType.InnerBoard)
                {
                    // A board that is not found adds nothing, and the method still returns true.
                    var board = cman.GetBoard(changedItem.PageNodeId, changedItem.Handle);
                    if (board != null)
                    {
                        // 親の行の後ろに加える
                        var rows = GetSymbolRows(new EVNETOObjId(board.PageNodeId, board.ParentHandle));
                        // Ids held by the parent's rows are followed to their own rows too, so
                        // insertion comes after the last related row; for example, with parent
                        // rows at 3 and a related row at 7, items go in from 8.
                        var ophs = rows.SelectMany(r => GetHandles(r)).Distinct().ToList();
                        if (ophs.Any())
                        {
                            foreach (var oh in ophs)
                                rows.AddRange(GetSymbolRows(oh));
                        }
                        if (rows.Any())
                        {
                            reportRowIndex = rows.Max(r => this.Report.Rows.IndexOf(r));
                            ++reportRowIndex;
                        }

                        addItems.Add(board);
                        generator.CollectItems(board, addItems, cman);
                    }
                }
                else if (changedItem.ItemType == ChangedSymbol.eItemType.Cabinet)
                {
                    var shape = cman.CabinetShapes.FirstOrDefault(x => x.PageNodeId == changedItem.PageNodeId && x.Handle == changedItem.Handle);
                    if (shape != null)
                    {
                        // 最も下に加える
                        reportRowIndex = this.Report.Rows.Count;

                        addItems.Add(shape);
                        generator.CollectItems(shape, addItems, cman);
                    }
                }
                else
                {
                    var devRec = GetPageSymbolRecord(changedItem, this._conn);
                    if (devRec != null)
                    {
                        // 親の行の後ろに加える
                        var rows = GetSymbolRows(new EVNETOObjId(devRec.PageNodeId, devRec.ParentHandle));
                        if (rows.Any())
                        {
                            reportRowIndex = rows.Max(r => this.Report.Rows.IndexOf(r));
                            ++reportRowIndex;
                        }

                        addItems.Add(devRec);
                        generator.CollectOptions(devRec, addItems, cman);
                    }
                }

                foreach (var addItem in addItems)
                {
                    var row = this.Report.NewRow();
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        if (col.AutoIncrement) continue;

                        // A null value leaves the cell at its default.
                        string value = DeviceListReportGenerator.GetRecordValue(col.ColumnName, addItem);
                        if(value!=null)
                            row[col] = value;
                    }
                    // Incrementing the index keeps the items in the order they were collected.
                    this.Report.Rows.InsertAt(row, reportRowIndex);
                    ++reportRowIndex;
                }   // foreach (addItem)
                return true;    // これ以降はしない
            }
            else if (ReportXData.Category == SheetAttribute.Category.Tanshidai)
            {
                // Both wire ends are loaded so GetCellValue can fill the _FROM and _TO columns;
                // the row itself is added by the shared code at the end.
                wireFrom = GetSenbanInfo(changedItem, true, this._conn);
                wireTo = GetSenbanInfo(changedItem, false, this._conn);
            }
            else if(ReportXData.Category == SheetAttribute.Category.CableList)
            {
                // 全部生成してから追加する行を探す
                var netListTable = new Dictionary<ConditionColumn, IEnumerable<object>>()
                {
                    { ConditionColumn.PageNodeId, new List<object>(){changedItem.PageNodeId} },
                    { ConditionColumn.LocationNo, new List<object>(this.ReportXData.Locations) },
                    { ConditionColumn.Tag, new List<object>(){changedItem.Tag} }
                };
                // The full cable list for the conditions is generated, and FindRecords picks the
                // records for this symbol.
                var generator = new CableListReportGenerator();
                var cables = generator.Generate(netListTable).ToList();
                foreach (var r in generator.FindRecords(changedItem.PageNodeId, changedItem.Handle, cables))
                {
                    var row = this.Report.NewRow();
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        if (col.AutoIncrement) continue;

                        var value = generator.ParseCellValue(col.ColumnName, r);
                        row[col] = value;
                    }
                    // コミットする
                    this.Report.Rows.Add(row);
                    AddHandle(row, changedItem);
                }   // foreach (records)
                return true;    // これ以降はしない
            }

            // Shared path for terminal blocks and every category not handled above: one row from
            // the symbol record, tagged with its id; returns false when the record was not found.
            DataRow datarow = AddSymbolToLast(rec, wireFrom, wireTo);

            if (datarow != null)
            {
                AddHandle(datarow, changedItem);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 物件情報を変更
        /// </summary>
        /// <param name="sym"></param>
        /// <returns></returns>
        private bool UpdateRow(ChangedSymbol sym)
        {
            List<DataRow> rows = GetSymbolRows(sym);

            if (!rows.Any()) return false;

            SenbanInfoRecord wireFrom = null;
            SenbanInfoRecord wireTo = null;

            if (ReportXData.Category == SheetAttribute.Category.NetList)
            {
                var netListTable = new Dictionary<ConditionColumn, IEnumerable<object>>()
                {
                    { ConditionColumn.PageNodeId, new List<object>(){sym.PageNodeId} },
                    { ConditionColumn.LocationNo, new List<object>(this.ReportXData.Locations) },
                    { ConditionColumn.Tag, new List<object>(){sym.Tag} }
                };
                var data = new NetListDataSource(sym.DBPath);
                // Records match when the symbol is the record's own handle or either end of its
                // wire on the same page.
                var records = data.GetRecords(netListTable).Where(x =>
                    (x.Handle == sym.Handle && x.PageNodeId == sym.PageNodeId) ||
                    (x.WireInfoRecord.FromSymbolHandle == sym.Handle && x.WireInfoRecord.PageNodeId == sym.PageNodeId) ||
                    (x.WireInfoRecord.ToSymbolHandle == sym.Handle && x.WireInfoRecord.PageNodeId == sym.PageNodeId)).OrderBy(r => r);
                // records is a deferred query, so Count and each ElementAt evaluate it again;
                // after SetRowCount, row i gets record i.
                SetRowCount(rows, records.Count(), sym);

                for (int i = 0; i < rows.Count; ++i)
                {
                    var r = records.ElementAt(i);
                    var row = rows[i];
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        if (col.AutoIncrement) continue;

                        string value = NetListReportGenerator.GetRecordValue(col.ColumnName, r, this.AddressTable);
                        row[col] = value;
                    }
                }

                return true;    // これ以降は処理しない
            }
            else if (ReportXData.Category == SheetAttribute.Category.BuhinShukei)
            {
                // 変更の方針としては、一旦消去して再生成する。
                DeleteFromTable(sym);
                AddToTable(sym);
                return true;    // これ以降は処理しない
            }
            else if (ReportXData.Category == SheetAttribute.Category.Buhin)
            {
                // The parts list row set becomes the symbol record followed by its options when
                // options are included.
                var records = new List<object>();
                var rec = GetPageSymbolRecord(sym, this._conn);
                records.Add(rec);

                // オプションを展開するなら
                if (ReportXData.IncOptions)
                {
                    records.AddRange(OptionRecord.GetOptionRecords(rec));
                }

                if (records.Any())
                {
                    SetRowCount(rows, records.Count(), sym);

                    // Rows are filled by table position starting at the first one, minIdx +
                    // rowIdx, so they are expected to sit consecutively.
                    if (rows.Count == 0) return true;
                    var minIdx = rows.Min(x => this.Report.Rows.IndexOf(x));
                    int rowIdx = 0;
                    while (rowIdx < rows.Count)
                    {
                        if (rowIdx >= records.Count)
                            break;

                        var r = records.ElementAt(rowIdx);
                        var row = rows.Find(x => this.Report.Rows.IndexOf(x) == minIdx + rowIdx);
                        foreach (DataColumn col in row.Table.Columns)
                        {
                            if (col.AutoIncrement) continue;

                            string value = PartsListReportGenerator.GetRecordValue(col.ColumnName, r, this.AddressTable);
                            row[col] = value;
                        }
                        ++rowIdx;
                    }
                    return true;
                }
            }
            else if (this.ReportXData.Category == SheetAttribute.Category.DeviceList)
            {
                var cman = CabinetManager.GetManager(this._conn.Path, true);
                var generator = new DeviceListReportGenerator();
                generator.IncludeOptions = this.ReportXData.IncOptions;

                // A cabinet or board maps to one record, and a device maps to its record plus the
                // options the generator collects.
                var records = new List<object>();
                if (sym.ItemType == ChangedSymbol.eItemType.Cabinet)
                {
                    var shape = cman.CabinetShapes.FirstOrDefault(x => x.PageNodeId == sym.PageNodeId && x.Handle == sym.Handle);
                    records.Add(shape);
                }
                else if (sym.ItemType == ChangedSymbol.eItemType.InnerBoard)
                {
                    var board = cman.GetBoard(sym.PageNodeId, sym.Handle);
                    records.Add(board);
                }
                else
                {
                    var rec = GetPageSymbolRecord(sym, this._conn);
                    records.Add(rec);
                    generator.CollectOptions(rec, records, cman);
                }

                // The list always has at least one element, because a lookup result is added even
                // when it is null.
                if (records.Any())
                {
                    SetRowCount(rows, records.Count(), sym);

                    for (int i = 0; i < rows.Count; ++i)
                    {
                        var r = records.ElementAt(i);
                        var row = rows[i];
                        foreach (DataColumn col in row.Table.Columns)
                        {
                            if (col.AutoIncrement) continue;

                            string value = DeviceListReportGenerator.GetRecordValue(col.ColumnName, r);
                            row[col] = value;
                        }
                    }
                    return true;    // これ以降はしない
                }
            }
            else if(ReportXData.Category == SheetAttribute.Category.Tanshidai)
            {
                // Wire data for both ends is loaded, and the shared code below writes the cells.
                wireFrom = GetSenbanInfo(sym, true, this._conn);
                wireTo = GetSenbanInfo(sym, false, this._conn);
            }
            else if(ReportXData.Category == SheetAttribute.Category.CableList)
            {
                var netListTable = new Dictionary<ConditionColumn, IEnumerable<object>>()
                {
                    { ConditionColumn.PageNodeId, new List<object>(){sym.PageNodeId} },
                    { ConditionColumn.LocationNo, new List<object>(this.ReportXData.Locations) },
                    { ConditionColumn.Tag, new List<object>(){sym.Tag} }
                };
                var generator = new CableListReportGenerator();
                // Records come from a fresh generation of the cable list for the symbol's page,
                // the report's locations and the tag.
                var records = generator.FindRecords(sym.PageNodeId, sym.Handle, generator.Generate(netListTable));
                
                SetRowCount(rows, records.Count(), sym);

                for (int i = 0; i < rows.Count; ++i)
                {
                    var r = records.ElementAt(i);
                    var row = rows[i];
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        if (col.AutoIncrement) continue;

                        var value = generator.ParseCellValue(col.ColumnName, r);
                        row[col] = value;
                    }
                }

                return true;    // これ以降は処理しない
            }

            // Shared path: every matching row is refreshed from one symbol record and its wire
            // data, and COUNT is kept because it is maintained elsewhere.
            var symItem = GetPageSymbolRecord(sym, this._conn);
            if (symItem == null)
                return false;
            
            foreach (var row in rows)
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    if (col.AutoIncrement || col.ColumnName == "COUNT") continue;

                    string value = GetCellValue(symItem, col.ColumnName, wireFrom, wireTo);
                    // A null value, as for NO, leaves the existing cell.
                    if(value!=null)
                        row[col] = value;
                }
            }
            return true;
        }
    }
}
