/*
 * Builds the rows of the cable list report. It loads symbol and wire pairs from the current work
 * DB through NetListDataSource and collects CableRecord entries for each requested page node,
 * keeping only the requested locations. It then walks each cable connection and, for every
 * terminal and every symbol on its far side, looks up the matching pairs to build one
 * CableReportData row holding both ends and their terminal numbers. ParseCellValue and
 * GetCellValue turn each row into column text. GetCableRecords repeats the cable collection and
 * location filter without building rows, and FindRecords picks rows back out by page node and
 * cable handle.
 */
using EVNETO.Command.Cable;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.Attribute;

namespace EVNETO.Report
{
    public class CableListReportGenerator : ReportGenerator
    {
        public override IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            // A copy is taken so the caller's dictionary keeps all its keys. LocationNo and
            // PageNodeId are left out of the net list query: PageNodeId drives the per-page cable
            // lookup and LocationNo is applied to the cable records further down.
            var cond = condition.ToDictionary(x => x.Key, x => x.Value);
            cond.Remove(ConditionColumn.LocationNo);
            cond.Remove(ConditionColumn.PageNodeId);

            string dbPath = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;

            // 回路図シンボルと配線のレコード取得
            var netDataSource = new NetListDataSource(dbPath);
            // Sorting uses CircuitSymbolWirePairRecord.CompareTo (tag, then location, then
            // terminal attribute), so every FirstOrDefault lookup below picks the earliest match
            // in that order.
            var records = netDataSource.GetRecords(cond).OrderBy(r => r);
            // Materialized once because the list is scanned by several FirstOrDefault calls for
            // each terminal and target symbol.
            var netList = records.ToList();

            // ケーブルレポート用データ作成
            var cableRecords = new List<CableRecord>();
            // Without a PageNodeId condition a single lookup is made with -1. With one, each
            // listed id gets its own CableRecord.GetRecords call and the results are concatenated,
            // so an empty id list yields no cables and therefore no rows.
            var pageNodeIds = new List<long>() { -1L };
            if (condition.ContainsKey(ConditionColumn.PageNodeId))
                pageNodeIds = condition[ConditionColumn.PageNodeId].Cast<long>().ToList();

            // One connection serves all per-page queries and is closed before the connection walk
            // begins.
            using (var conn = new DBConnection(dbPath, true))
            {
                foreach (var pageId in pageNodeIds)
                    cableRecords.AddRange(CableRecord.GetRecords(conn, pageId));
            }

            // 接続点番号指定がある場合、一致するもののみ出力する(GetRecordsで出来なかったから泣く泣くここ)
            if (condition.ContainsKey(ConditionColumn.LocationNo))
            {
                // An empty location list leaves the cables unfiltered. Otherwise a cable stays
                // only if its Location equals one of the given strings exactly, because
                // List.Contains uses default string equality and case matters.
                var locations = condition[ConditionColumn.LocationNo].Cast<string>().ToList();
                if (locations.Any())
                    cableRecords.RemoveAll(c => !locations.Contains(c.Location));
            }

            var results = new List<CableReportData>();
            var pageDbCon = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;

            // Walks every cable connection in the work DB. Cables not in the filtered cableRecords
            // are skipped by their EVNETOId.
            foreach (var com in CableConnection.GetConnections(pageDbCon))
            {
                var cable = com.Record;

                // IJEIDをキーに対象ケーブルがあるか判定する
                if (!cableRecords.Any(c => c.EVNETOId == cable.EVNETOId))
                    continue;

                // The style of the cable's own page decides below whether the from side is found
                // through the terminal's handle or through the symbol on the terminal's other
                // side.
                var aStyleType = WorkDbTool.GetStyleType(pageDbCon, cable.PageNodeId);

                // Each terminal and to-symbol combination adds at most one row, so a cable with
                // two terminals that each reach three symbols yields up to six rows.
                foreach (var terminal in com.GetCableTerminals().ToList())
                {
                    // fromSym = 端子に対する側のシンボル
                    var fromSymbols = com.GetFromSymbolsOfTerminal(terminal).ToList();

                    foreach (var toSym in com.GetToSymbolsOfTerminal(terminal).ToList())
                    {
                        var toWire = com.GetToWire(terminal, toSym);
                        // A to-symbol with no wire from this terminal produces no row.
                        if (toWire is null) continue;

                        // SymGrp/WireInfoはTable追加から検索。
                        var tab = netList.FirstOrDefault(net => toWire.Equals(net.WireInfoRecord.EVNETOId) && toSym.Equals(net.PageSymbol.EVNETOId));

                        // frm stays null when no net list entry matches, or when
                        // IgnoreCableTerminal is set and the terminal has no from-side symbols.
                        CircuitSymbolWirePairRecord frm = null;
                        // When IgnoreCableTerminal is false, the from side is the entry whose wire
                        // starts at the terminal's handle. When it is true, the terminal is
                        // bypassed and the entry is located through the symbol beyond it and the
                        // wire joining the two.
                        if (!aStyleType.IgnoreCableTerminal)
                        {
                            // 正順
                            frm = netList.FirstOrDefault(net => terminal.Handle.Equals(net.WireInfoRecord.FromSymbolHandle));
                        }
                        else
                        {
                            // 逆順
                            if (fromSymbols.Any())
                            {
                                // Only the first from-side symbol is used, even when several
                                // exist.
                                var fromSymId = fromSymbols.First();
                                var fromWire = com.GetFromWire(terminal, fromSymId);
                                // The entry must match both the symbol id and the id of the wire
                                // between that symbol and the terminal.
                                frm = netList.FirstOrDefault(net => fromSymId.Equals(net.PageSymbol.EVNETOId) && fromWire.Equals(net.WireInfoRecord.EVNETOId));
                            }
                        }

                        // Table追加
                        if (!(tab is null && frm is null))
                        {
                            // A row is added when at least one end was found; the missing end
                            // leaves its symbol and terminal number null.
                            var fSym = frm?.PageSymbol;
                            var tSym = tab?.PageSymbol;
                            // The wire comes from the to-side entry when there is one, otherwise
                            // from the from-side entry; the guard above guarantees one of them is
                            // non-null.
                            var wireInfo = (tab is null) ? frm.WireInfoRecord : tab.WireInfoRecord;

                            var cableDetails = new CableReportData(cable, fSym, wireInfo, tSym);

                            if (frm != null)
                            {
                                int? terminalNo = null;
                                // The terminal number is taken from whichever wire end carries the
                                // symbol's handle, and stays null if neither end matches. For
                                // example, a wire from handle A terminal 3 to handle B terminal 1
                                // gives 3 for symbol A and 1 for symbol B.
                                if (fSym.Handle == frm.WireInfoRecord.FromSymbolHandle)
                                    terminalNo = frm.WireInfoRecord.FromTerminalNo;
                                else if (fSym.Handle == frm.WireInfoRecord.ToSymbolHandle)
                                    terminalNo = frm.WireInfoRecord.ToTerminalNo;
                                cableDetails.FromTerminalNo = terminalNo;
                            }

                            if (tab != null)
                            {
                                int? terminalNo = null;
                                // Same end matching as on the from side, applied to the to-side
                                // entry.
                                if (tSym.Handle == tab.WireInfoRecord.FromSymbolHandle)
                                    terminalNo = tab.WireInfoRecord.FromTerminalNo;
                                else if (tSym.Handle == tab.WireInfoRecord.ToSymbolHandle)
                                    terminalNo = tab.WireInfoRecord.ToTerminalNo;
                                cableDetails.ToTerminalNo = terminalNo;
                            }

                            results.Add(cableDetails);
                        }
                    }
                }
            }

            // Rows come out in connection, terminal and to-symbol order; they are CableReportData
            // objects read only through GetCellValue and FindRecords.
            return results;
        }

        /// <summary>
        /// 対象ノードのケーブルリストデータを全て取得する
        /// </summary>
        /// <param name="condition">ノードIDを絞り込むための条件</param>
        /// <returns></returns>
        internal static List<CableRecord> GetCableRecords(IDictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            var cond = condition?.ToDictionary(x => x.Key, x => x.Value);
            if(cond is null)
            {
                cond = new Dictionary<ConditionColumn, IEnumerable<object>>();
            }

            cond.Remove(ConditionColumn.LocationNo);
            string dbPath = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;

            var cableRecords = new List<CableRecord>();
            // As in Generate, PageNodeId and LocationNo are read from the caller's condition; a
            // null condition gives one -1 lookup and no location filter.
            var pageNodeIds = new List<long>() { -1L };
            if (condition != null && condition.ContainsKey(ConditionColumn.PageNodeId))
                pageNodeIds = condition[ConditionColumn.PageNodeId].Cast<long>().ToList();

            using (var conn = new DBConnection(dbPath, true))
            {
                foreach (var pageId in pageNodeIds)
                    cableRecords.AddRange(CableRecord.GetRecords(conn, pageId));
            }

            // 接続点番号指定がある場合、一致するもののみ出力する(GetRecordsで出来なかったから泣く泣くここ)
            if (condition != null && condition.ContainsKey(ConditionColumn.LocationNo))
            {
                // Same exact-match location filter as in Generate; an empty list keeps every
                // record.
                var locations = condition[ConditionColumn.LocationNo].Cast<string>().ToList();
                if (locations.Any())
                    cableRecords.RemoveAll(c => !locations.Contains(c.Location));
            }

            return cableRecords;
        }

        /// <summary>
        /// Lazily yields the rows whose cable lies on the given page node and has the given handle.
        /// Objects of other types are skipped, and a cable that produced several rows is returned
        /// once per row.
        /// </summary>
        public IEnumerable<object> FindRecords(long pageNodeId, string handle, IEnumerable<object> records)
        {
            foreach (CableReportData cable in records.OfType<CableReportData>())
            {
                if (cable.Cable.PageNodeId == pageNodeId && cable.Cable.Handle == handle)
                {
                    yield return cable;
                }
            }
        }

        /// <summary>
        /// One report row: a cable, the symbols at both ends and the wire between them. Either
        /// symbol may be null when only one end was found, and the terminal numbers are set after
        /// construction.
        /// </summary>
        private class CableReportData
        {
            public CableReportData(CableRecord cable, PageSymbolRecord from, WireInfoRecord wire, PageSymbolRecord to)
            {
                this.Cable = cable;
                this.FromSymbol = from;
                this.Wire = wire;
                this.ToSymbol = to;
            }

            public CableRecord Cable { get; private set; }
            public WireInfoRecord Wire { get; private set; }
            public PageSymbolRecord FromSymbol { get; private set; }
            public PageSymbolRecord ToSymbol { get; private set; }

            /// <summary>
            /// Null when that end's symbol is missing or its handle matches neither end of the
            /// wire.
            /// </summary>
            public int? FromTerminalNo { get; set; }
            public int? ToTerminalNo { get; set; }
        }

        /// <summary>
        /// A null row gives an empty cell instead of reaching GetCellValue.
        /// </summary>
        public override string ParseCellValue(string colName, object obj)
        {
            if (obj is null)
                return string.Empty;

            return this.GetCellValue(colName, obj);
        }

        /// <summary>
        /// Sources are tried in a fixed order and the first that answers wins: the Handles column,
        /// a cable attribute with that key, CatalogSeqNumber, a non-empty wire definition value,
        /// and then the From_/To_ TAG or TERMINAL columns. Anything else gives an empty string.
        /// </summary>
        protected override string GetCellValue(string colName, object obj)
        {
            var d = obj as CableReportData;

            // 特殊なやつは処理を分ける
            if (string.Compare(colName, "Handles", true) == 0)
            {
                // 属性値ではない。
                var handles = new List<EVNETOObjId>();
                handles.Add(d.Cable.EVNETOId);
                handles.Add(d.Wire.EVNETOId);
                if (d.FromSymbol != null) handles.Add(d.FromSymbol.EVNETOId);
                if (d.ToSymbol != null) handles.Add(d.ToSymbol.EVNETOId);

                return EVNETOObjId.ConvertToString(handles);
            }

            // A cable attribute with this key is returned even when its value is empty, ahead of
            // CatalogSeqNumber and the wire values.
            if (d.Cable.Attributes.ContainsKey(colName))
            {
                return d.Cable.Attributes[colName];
            }

            // ケーブルのカタログシーケンス番号なら
            if (colName.Equals("CatalogSeqNumber", StringComparison.OrdinalIgnoreCase))
                return d.Cable.GetOptions()?.ParentId.ToString() ?? string.Empty;

            // ワイヤのカタログ番号なら
            if (!string.IsNullOrEmpty(d.Wire.GetWireDefValue(colName)))
            {
                return d.Wire.GetWireDefValue(colName);
            }

            string ret = string.Empty;

            // FromとToで処理を分ける
            if (colName.StartsWith("From_"))
            {
                if (colName.EndsWith("TAG"))
                {
                    // 記号シーケンス番号
                    ret = d.FromSymbol?.Tag;
                }
                else if (colName.EndsWith("TERMINAL") && d.FromSymbol != null)
                {
                    // 端子
                    if (d.FromTerminalNo.HasValue)
                        ret = d.FromSymbol.GetAttributeRow(Terminal.GetAttributeKey(d.FromTerminalNo.Value));
                }
            }
            else if (colName.StartsWith("To_"))
            {
                // Mirrors the From_ branch for the to-side symbol and terminal number.
                if (colName.EndsWith("TAG"))
                {
                    // 記号シーケンス番号
                    ret = d.ToSymbol?.Tag;
                }
                else if (colName.EndsWith("TERMINAL") && d.ToSymbol != null)
                {
                    // 端子
                    if (d.ToTerminalNo.HasValue)
                        ret = d.ToSymbol.GetAttributeRow(Terminal.GetAttributeKey(d.ToTerminalNo.Value));
                }
            }

            return ret;
        }
    }
}
