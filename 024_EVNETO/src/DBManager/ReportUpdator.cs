/*
 * Pushes recorded symbol changes into the report entities of DWG page drawings and keeps the
 * project database's report rows in step. UpdateAll and UpdateReport take a write lock on the
 * active document when one exists, group report handles by page node, and pass each page to
 * UpdateReportImpl. That method opens the page drawing and edits single reports directly. When a
 * report belongs to a linked set with several members, it closes its own drawing and calls
 * UpdateReportSet, which opens every member page. After a report or set is processed, its handles
 * are removed from the symbols, and a symbol left with none has its diff status reset in the
 * database.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using static EVNETO.ProjectObject.SheetAttribute;
using EVNETO.Report.Editor;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.DBManager
{
    public static class ReportUpdator
    {
        /// <summary>
        /// Symbols are grouped by project database path, then their report handles are
        /// de-duplicated and grouped by page node, so each page is handed over once per database.
        /// Example: symbol A holds p1/h1 and p2/h2, and B holds p1/h3, all in one database; page p1
        /// gets h1 and h3 with symbols A and B, and page p2 gets h2 with symbol A only.
        /// </summary>
        internal static void UpdateAll(IEnumerable<ChangedSymbol> symbols)
        {
            SystemManager.Instance.LOGGER.Debug("Start");

            var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            DocumentLock docLock = null;
            if (doc != null)
            {
                SystemManager.Instance.LOGGER.Debug("Start operation UpdateReport");
                // The lock is held across every page and released in the finally block even if a
                // page throws; with no active document the work runs unlocked.
                docLock = doc.LockDocument(DocumentLockMode.Write, "UpdateReport", "UpdateReport", false);
            }

            try
            {
            foreach (var projectGroup in symbols.GroupBy(x => x.DBPath))
            {
                SystemManager.Instance.LOGGER.Debug("ProjectDB " + projectGroup.Key);

                foreach (var rep in projectGroup.SelectMany(x => x.ReportHandles).Distinct().GroupBy(r => r.PageNodeId))
                {
                    // The symbol filter is a deferred LINQ query, so it is re-evaluated each time
                    // UpdateReportImpl enumerates it, against the symbols' current handle lists.
                    UpdateReportImpl(rep.Key, rep, symbols.Where(x => rep.Any(r => x.HasReportHandle(r))), projectGroup.Key);
                }
            }

            if (doc != null)
            {
                SystemManager.Instance.LOGGER.Debug("Regen document.");
                // The display is regenerated once after all pages are written, not per page.
                doc.Editor.Regen();
            }
            }
            finally
            {
                if (docLock != null)
                    docLock.Dispose();
            }
            SystemManager.Instance.LOGGER.Debug("end");
        }

        /// <summary>
        /// Reportの更新　変更情報が再表示できる必要がある時に利用
        /// </summary>
        /// <param name="sym"></param>
        internal static void UpdateReport(ChangedSymbol sym, IEnumerable<Category> categories = null)
        {
            var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            DocumentLock docLock = null;
            if (doc != null)
            {
                docLock = doc.LockDocument(DocumentLockMode.Write, "UpdateReport", "UpdateReport", false);
            }

            try
            {
                // Only this one symbol is passed as the change source for each of its pages, and
                // categories, when given, limits which report categories are touched. ToList
                // materializes the groups before UpdateReportImpl starts removing handles from
                // sym.ReportHandles.
                foreach (var rep in sym.ReportHandles.GroupBy(x => x.PageNodeId).ToList())
                {
                    UpdateReportImpl(rep.Key, rep, new List<ChangedSymbol>() { sym }, sym.DBPath, categories);
                }
            }
            catch (Exception ex)
            {
                // Unlike UpdateAll, a failure here is logged and swallowed, the lock is released
                // afterwards, and no regen is issued.
                SystemManager.Instance.LOGGER.Error(ex);
            }

            if (docLock != null)
                docLock.Dispose();
        }

        /// <summary>
        /// Returns without changes when the page has no DWG path. Otherwise every report of the
        /// page is processed against one project database connection, and the drawing is closed at
        /// the end if it is still open.
        /// </summary>
        private static void UpdateReportImpl(long pageNodeId, IEnumerable<ReportHandle> reports, IEnumerable<ChangedSymbol> symbols, string dbPath, IEnumerable<Category> categories = null)
        {
            SystemManager.Instance.LOGGER.Info("Start");
            string dwgPath = SystemManager.Instance.ProjectTreeManager.GetDWGPath(dbPath, pageNodeId);
            SystemManager.Instance.LOGGER.Info(dwgPath);
            if (string.IsNullOrEmpty(dwgPath))
            {
                return;
            }

            EVNETO.Common.Utility.DWGFileEditor dwgEdit = new EVNETO.Common.Utility.DWGFileEditor(dwgPath);
            Database db = null;
            dwgEdit.Open(true);
            db = dwgEdit.Db;
            // When the drawing yields no database, this page's handles are dropped from every
            // symbol without touching any report, so later passes no longer see them.
            if (db == null)
            {
                SystemManager.Instance.LOGGER.Debug("DB is null.");
                foreach (var symbol in symbols)
                {
                    symbol.ReportHandles.RemoveAll(x => x.PageNodeId == pageNodeId);
                }
                return;
            }
            SystemManager.Instance.LOGGER.Debug(db.Filename);
            
            AddressAreaTableData addressAreaTableData = null;
            using (DBConnection conn = new DBConnection(dbPath, true))
            {
                addressAreaTableData = new AddressAreaTableData(conn);

                // Collects handles already updated as members of a linked set. A later report on
                // this page with the same page and handle is skipped, so a set is updated only
                // once even when several of its members lie on this page.
                List<ReportHandle> reportHandles = new List<ReportHandle>();
                foreach (var report in reports)
                {
                    if (reportHandles.Any(x => x.PageNodeId == report.PageNodeId && x.Handle == report.Handle))
                        continue;

                    //カテゴリ指定がある場合
                    if (categories != null && !categories.Contains(report.Category))
                        continue;

                    SystemManager.Instance.LOGGER.Info(report.Category.ToString());
                    SystemManager.Instance.LOGGER.Debug(report.Handle);
                    ReportSetUtility reportSetUtility = new ReportSetUtility(conn);
                    // The member rows decide the path below: a single row means a standalone
                    // report, and more rows mean a set.
                    var rows = reportSetUtility.GetMambers(report.Handle, report.PageNodeId);
                    // More than one member row means this report is part of a multi-page linked
                    // set. The single-page editor is saved and closed first, so
                    // UpdateReportSet can open the same drawing itself. The editor is reopened
                    // if a later single-page report on this page needs it.
                    if (rows.Count > 1)
                    {
                        //セット解除
                        if (dwgEdit != null)
                        {
                            // Each drawing close in this class runs inside a DBMonitorDisabler
                            // scope.
                            using (new DBMonitorDisabler())
                            {
                                dwgEdit.Close(true);
                            }
                            dwgEdit.Dispose();
                            dwgEdit = null;
                        }
                        // The returned member handles feed the skip check above.
                        reportHandles.AddRange(UpdateReportSet(conn, rows, addressAreaTableData, symbols));
                        continue;
                    }

                    //単一部分図
                    if (dwgEdit == null)
                    {
                        dwgEdit = new EVNETO.Common.Utility.DWGFileEditor(dwgPath);
                        dwgEdit.Open(true);
                        db = dwgEdit.Db;
                    }
                    ObjectId reportId = db.ToObjectId(report.Handle);
                    //XData取得
                    ReportXData xData = ReportXData.FromObjectId(reportId);
                    // A report without XData is skipped before the cleanup loop, so its handle
                    // stays on the symbols.
                    if (xData == null) 
                    {
                        continue;
                    }
                    // The editor steps run in a fixed order: Parse collects the text, ApplyChanges
                    // applies the symbols' diffs, and Commit decides whether anything is written.
                    var reportEditor = new EVNETOReportEditor(xData, reportId, conn) { AddressTable = addressAreaTableData };
                    //文字列を蓄積
                    reportEditor.Parse();
                    //差分適用
                    reportEditor.ApplyChanges(symbols);
                    //XDataを更新　記号キャッシュ更新
                    if (reportEditor.Commit())
                    {
                        using (var tr = db.TransactionManager.StartTransaction())
                        {
                            // The fourth argument opens the entity for write even when it sits on
                            // a locked layer.
                            var obj = tr.GetObject(reportId, OpenMode.ForWrite, false, true);
                            obj.XData = xData.ToResultBuffer(db);
                            tr.Commit();
                        }

                        // Single quotes in the text values are doubled before being embedded,
                        // while the numeric page id goes in as is. Example: handle A'B is written
                        // as 'A''B'.
                        var sql = $"UPDATE {ProjectDBDef.TableNames.DWG_Report} SET {ProjectDBDef.DWG_Report.Items} = '{EscapeSql(ReportRowHandle.ToDBString(xData.Symbols))}'" +
                            $" WHERE {ProjectDBDef.DWG_Report.PageNodeId} = {report.PageNodeId} AND {ProjectDBDef.DWG_Report.Handle} = '{EscapeSql(report.Handle)}'";
                        conn.Execute(sql);
                    }

                    //前回差分の消去
                    foreach (var symbol in symbols)
                    {
                        // The report is removed from every symbol whether or not Commit reported a
                        // change, and a symbol left without handles has its diff state cleared.
                        symbol.ReportHandles.Remove(report);
                        if (!symbol.ReportHandles.Any())
                        {
                            EraseDiffSymbolFromDB(symbol);
                        }
                    }
                }
            }
            // dwgEdit is null here only when the last report needing a drawing was a set member,
            // whose own drawings were already closed.
            if (dwgEdit != null)
            {
                using (new DBMonitorDisabler())
                {
                    dwgEdit.Close(true);
                }
                dwgEdit.Dispose();
                dwgEdit = null;
            }
        }

        /// <summary>
        /// Loads each member of a linked set in PageIndex order and shares one DWGFileEditor per
        /// page node through the dictionary. It applies the changes across all members through one
        /// set editor, writes the XData and database rows back, and returns the handles of the
        /// loaded members. Every drawing opened here is closed in the finally block, even after an
        /// exception.
        /// </summary>
        private static List<ReportHandle> UpdateReportSet(DBConnection conn, List<ReportSetRecord> rowSet, AddressAreaTableData addressTable, IEnumerable<ChangedSymbol> symbols)
        {
            var including = new List<EVNETOReportEditor>();
            Dictionary<long, DWGFileEditor> dwgEditors = new Dictionary<long, DWGFileEditor>();
            List<ReportHandle> memberHandles = new List<ReportHandle>();

            try
            {
                //部分図の取り込み
                foreach (var row in rowSet.OrderBy(x => x.PageIndex))
                {
                    string path = ProjectUtility.GetPagePath(ProjectUtility.GetProjectNameFromDBPath(conn.Path), row.PageNodeId);
                    Database db = null;
                    if (dwgEditors.ContainsKey(row.PageNodeId))
                    {
                        db = dwgEditors[row.PageNodeId].Db;
                    }
                    else
                    {
                        DWGFileEditor dwgEdit = new EVNETO.Common.Utility.DWGFileEditor(path);
                        dwgEdit.Open(true);
                        dwgEditors[row.PageNodeId] = dwgEdit;
                        db = dwgEdit.Db;
                    }
                    if (db == null)
                    {
                        // The removal keeps the write-back pass below from revisiting this row.
                        // OrderBy has already buffered the source, so the current loop is not
                        // disturbed.
                        rowSet.Remove(row);
                        continue;
                    }

                    try
                    {
                        ObjectId reportId = db.ToObjectId(row.Handle);
                        var xData = ReportXData.FromObjectId(reportId);
                        if (xData != null)
                        {
                            var reportEditor = new EVNETOReportEditor(xData, reportId, conn);

                            including.Add(reportEditor);
                            // The member handle is taken from the entity's XData rather than from
                            // the set row.
                            memberHandles.Add(new ReportHandle(xData.ReportHandle, xData.Category));
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemManager.Instance.LOGGER.Error(ex);
                    }
                }

                using (EVNETOReportSetEditor repSet = new EVNETOReportSetEditor(including))
                {
                    repSet.AddressTable = addressTable;
                    //文字列を蓄積
                    repSet.Parse();
                    //差分適用
                    repSet.ApplyChanges(symbols);
                    //XDataを更新　記号キャッシュ更新
                    if (repSet.Commit())
                    {                        
                        //DWGへ
                        try
                        {
                            // This second pass reuses the editors opened while loading, and opens
                            // a page again only if it has no entry in the dictionary.
                            foreach (var row in rowSet.OrderBy(x => x.PageIndex))
                            {
                                string path = ProjectUtility.GetPagePath(ProjectUtility.GetProjectNameFromDBPath(conn.Path), row.PageNodeId);
                                Database db = null;
                                if (dwgEditors.ContainsKey(row.PageNodeId))
                                {
                                    db = dwgEditors[row.PageNodeId].Db;
                                }
                                else
                                {
                                    DWGFileEditor dwgEdit = new EVNETO.Common.Utility.DWGFileEditor(path);
                                    dwgEdit.Open(true);
                                    dwgEditors[row.PageNodeId] = dwgEdit;
                                    db = dwgEdit.Db;
                                }
                                if (db == null)
                                {
                                    continue;
                                }

                                try
                                {
                                    ObjectId idReport = db.ToObjectId(row.Handle);
                                    // The member's editor is matched by ObjectId. A failure for
                                    // one row is logged and the remaining rows are still written.
                                    var rt = including.FirstOrDefault(x => x.ReportId == idReport).ReportXData;

                                    using (var tr = db.TransactionManager.StartTransaction())
                                    {
                                        var obj = tr.GetObject(idReport, OpenMode.ForWrite, false, true);
                                        obj.XData = rt.ToResultBuffer(db);
                                        tr.Commit();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    SystemManager.Instance.LOGGER.Error(ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            SystemManager.Instance.LOGGER.Error(ex);
                        }

                        // One UPDATE runs for each included editor, using the i-th entry of
                        // GetReportData and the page and handle stored in that XData.
                        for (int i = 0; i < including.Count; i++)
                        {
                            ReportXData xData = repSet.GetReportData().ElementAt(i);

                            var sql = $"UPDATE {ProjectDBDef.TableNames.DWG_Report} SET {ProjectDBDef.DWG_Report.Items} = '{EscapeSql(ReportRowHandle.ToDBString(xData.Symbols))}'" +
                                $" WHERE {ProjectDBDef.DWG_Report.PageNodeId} = {xData.ReportHandle.PageNodeId} AND {ProjectDBDef.DWG_Report.Handle} = '{EscapeSql(xData.ReportHandle.Handle)}'";
                            conn.Execute(sql);
                        }
                    }

                    foreach (var symbol in symbols)
                    {
                        // Handles are removed only where page, handle and category all match a
                        // loaded member. This runs whether or not Commit reported changes.
                        symbol.ReportHandles.RemoveAll(x => memberHandles.Any(y => x.PageNodeId == y.PageNodeId && x.Handle == y.Handle && x.Category == y.Category));
                        if (!symbol.ReportHandles.Any())
                        {
                            EraseDiffSymbolFromDB(symbol);
                        }
                    }
                }

                return memberHandles;
            }
            finally
            {
                using (new DBMonitorDisabler())
                {
                    foreach (var editor in dwgEditors)
                    {
                        var dwgEdit = editor.Value;
                        dwgEdit.Close(true);
                        dwgEdit.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
        /// null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Called once a symbol has no report handles left. It resets the state of every from/to
        /// pair that is present and of the symbol itself, then persists the record through
        /// ProjectDBDiff.
        /// </summary>
        private static void EraseDiffSymbolFromDB(ChangedSymbol sym)
        {
            foreach (var fromTo in sym.FromToList)
            {
                if (fromTo.From != null)
                {
                    fromTo.From.Status = ObjectDiff.eState.None;
                }
                if (fromTo.To != null)
                {
                    fromTo.To.Status = ObjectDiff.eState.None;
                }
            }
            sym.Status = ObjectDiff.eState.None;

            ProjectDBDiff.UpdateDBChangedSymbolRecord(sym);       
        }
    }
}
