using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Color = Itjp.Ijcad.Colors.Color;

namespace EVNETO.Command
{
    /// <summary>
    /// Puts the consistency check results on the pages: each symbol or wire with an error gets the
    /// check result marker (the CheckResultLeader template) on the CheckResults layer, and the
    /// pages with errors are marked in the project tree.
    /// </summary>
    public static class CheckResultLeaderManager
    {
        /// <summary>
        /// Used as the XData application name of every marker. EraseLeaders erases any model space
        /// entity carrying XData under this name, so no other object may use it.
        /// </summary>
        private const string AppName = "CheckResultLeader";

        /// <summary>Erases the markers of every page of the project.</summary>
        public static void DeleteAllLeadersInCurrentProject(string workDbPath, out IEnumerable<long> failedPageNodeIds)
        {
            var failed = new List<long>();
            foreach (var mgr in PageTransactionManager.GetForAllPages(workDbPath))
            {
                // A page whose transaction fails is reported and the remaining pages are still
                // processed.
                if (!mgr.Execute((tr, db, pageId) => { EraseLeaders(tr, db); return true; }))
                {
                    failed.Add(mgr.PageNodeId);
                }
            }
            failedPageNodeIds = failed;
        }

        private static void EraseLeaders(Transaction tr, Database db)
        {
            var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
            foreach (ObjectId id in space)
            {
                var ent = tr.GetObject(id, OpenMode.ForRead) as Entity;
                if (ent != null && ent.GetXDataForApplication(AppName) != null)
                {
                    // Entities are opened for read while scanning, and only the markers are
                    // upgraded for the erase.
                    ent.UpgradeOpen();
                    ent.Erase();
                }
            }
        }

        /// <summary>
        /// Replaces the markers of every page by those of the errors now in the check result
        /// tables; changeColor draws them in the given color.
        /// </summary>
        public static void ShowLeadersInCurrentProject(DBConnection con, string workDbPath, out IEnumerable<long> failedPageNodeIds, bool changeColor, Color color)
        {
            var tableData = new CheckResultTableData();
            // Tables that do not exist in this database are skipped instead of failing the query.
            var tables = CheckResultTableData.AllTables.Where(t => con.ExistTable(t)).ToList();
            // The stored template path uses backslashes, which are converted to the platform
            // separator.
            var template = Path.Combine(SystemManager.Instance.ProjectTreeManager.GetTemplateDir(), AppConstants.CheckResult.SymbolDwgPath.Replace('\\', Path.DirectorySeparatorChar));
            var failed = new List<long>();

            foreach (var mgr in PageTransactionManager.GetForAllPages(workDbPath))
            {
                // Handles are gathered from every check table for this page. Distinct gives one
                // marker per object even when it has several errors.
                var handles = tables
                    .SelectMany(t => tableData.QueryErrorSymbolHandles(con, t, mgr.PageNodeId).AsEnumerable())
                    .Select(r => r.Field<string>("Handle"))
                    .Where(h => !string.IsNullOrEmpty(h))
                    .Distinct()
                    .ToList();

                bool ok = mgr.Execute((tr, db, pageId) =>
                {
                    // Old markers are erased first, so a page with no errors left ends up with
                    // none.
                    EraseLeaders(tr, db);
                    if (!handles.Any()) { return true; }
                    DwgInfoUtils.CreateLayer(tr, db, AppConstants.CheckResult.Layer);
                    foreach (var handle in handles)
                    {
                        var target = tr.GetObject(db.ToObjectId(handle), OpenMode.ForRead, false) as Entity;
                        // Handles that do not resolve to an entity get no marker.
                        if (target == null) { continue; }
                        var ext = target.GeometricExtents;
                        // The marker goes at the centre of the object's extents, e.g. min (0,0)
                        // and max (10,4) give (5,2).
                        var pos = ext.MinPoint + (ext.MaxPoint - ext.MinPoint) * 0.5;
                        var id = DwgInfoUtils.CreateSymbolFromDwg(tr, db, Itjp.Ijcad.Geometry.Matrix3d.Identity, template,
                            (block, objId) => { block.Position = pos; }, false);
                        var marker = (Entity)tr.GetObject(id, OpenMode.ForWrite);
                        marker.Layer = AppConstants.CheckResult.Layer;
                        if (changeColor) { marker.Color = color; }
                        // The application must be registered in the drawing before XData under its
                        // name is set.
                        XDataUtility.RegAppName(db, AppName);
                        var rb = new ResultBuffer(
                            new TypedValue((int)DxfCode.ExtendedDataRegAppName, AppName),
                            new TypedValue((int)DxfCode.ExtendedDataAsciiString, handle));
                        marker.XData = rb;
                    }
                    return true;
                });
                if (!ok) { failed.Add(mgr.PageNodeId); }
            }
            failedPageNodeIds = failed;
        }

        /// <summary>Marks the pages that have errors in the project tree.</summary>
        public static bool MarkErrorPageNodes()
        {
            var manager = SystemManager.Instance.ProjectTreeManager;
            using (var con = new DBConnection(manager.CurrentTemporaryDBPath, true))
            {
                var ids = new CheckResultTableData().QueryErrorPageNodeIds(con, CheckResultTableData.AllTables).ToList();
                return manager.SetWarningPageNodes(ids);
            }
        }
    }
}
