using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Keeps the cabinet device symbols in step with their circuit symbols. A device symbol
    /// belongs to the parent circuit symbol with the same tag and location. The parent symbols of
    /// the given pages are noted when the linker is made; ExecuteUpdate looks at them again in the
    /// drawings and gives every device symbol of a changed parent the parent's new tag, location,
    /// maker and catalog number.
    /// </summary>
    public class DeviceAttributeLinker
    {
        /// <summary>
        /// A parent's values as stored in the project database when the linker was made. Null tag
        /// and location are kept as empty, matching the comparisons below.
        /// </summary>
        private class Snapshot
        {
            public long PageNodeId;
            public string Handle;
            public string Tag;
            public string Location;
        }

        private readonly string _workDbPath;
        private readonly List<Snapshot> _parents = new List<Snapshot>();

        public DeviceAttributeLinker(string workDbPath, long pageNodeId)
            : this(workDbPath, new[] { pageNodeId })
        {
        }

        public DeviceAttributeLinker(string workDbPath, IEnumerable<long> pageNodeIds)
        {
            _workDbPath = workDbPath;
            var ids = pageNodeIds.ToList();
            // With no pages, nothing is read and ExecuteUpdate does nothing.
            if (!ids.Any()) { return; }
            // One parameter per page id, e.g. three ids give IN (@page0,@page1,@page2).
            var names = ids.Select((id, i) => "@page" + i).ToList();
            var table = new DataTable();
            using (var conn = new DBConnection(workDbPath, true))
            using (var cmd = conn.Connection.CreateCommand())
            {
                // Only parent symbols (IsParent = 1) of the given pages are read.
                cmd.CommandText = $"SELECT {ProjectDBDef.DWG_PageSymbol.PageNodeId}, {ProjectDBDef.DWG_PageSymbol.Handle}, {ProjectDBDef.DWG_PageSymbol.Tag}, {ProjectDBDef.DWG_PageSymbol.LocationNo}" +
                                  $" FROM {ProjectDBDef.TableNames.DWG_PageSymbol}" +
                                  $" WHERE {ProjectDBDef.DWG_PageSymbol.IsParent} = 1" +
                                  $" AND {ProjectDBDef.DWG_PageSymbol.PageNodeId} IN ({string.Join(",", names)})";
                for (int i = 0; i < ids.Count; i++)
                {
                    cmd.Parameters.AddWithValue(names[i], ids[i]);
                }
                using (var adapter = new SQLiteDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
            }
            foreach (DataRow row in table.Rows)
            {
                _parents.Add(new Snapshot
                {
                    PageNodeId = System.Convert.ToInt64(row[0]),
                    Handle = row[1] as string,
                    Tag = row[2] as string ?? string.Empty,
                    Location = row[3] as string ?? string.Empty,
                });
            }
        }

        /// <summary>Carries the changes of the noted parent symbols over to their device symbols.</summary>
        public void ExecuteUpdate()
        {
            if (!_parents.Any()) { return; }

            // Changed parents: old tag and location with the parent's current values.
            var changes = new List<KeyValuePair<Snapshot, PageSymbol>>();
            // First pass, read only: every change is collected before anything is written, so
            // devices are matched against the old values of all parents.
            foreach (var mgr in PageTransactionManager.GetForAllPages(_workDbPath))
            {
                var onPage = _parents.Where(p => p.PageNodeId == mgr.PageNodeId).ToList();
                if (!onPage.Any()) { continue; }
                mgr.Read((tr, db, pageId) =>
                {
                    foreach (var snap in onPage)
                    {
                        var sym = new PageSymbol(snap.Handle, pageId);
                        // Parents that no longer load are skipped.
                        if (!sym.AppLoad(tr, db)) { continue; }
                        // Null and empty are treated as the same value.
                        if ((sym.Tag ?? string.Empty) != snap.Tag || (sym.Location ?? string.Empty) != snap.Location)
                        {
                            changes.Add(new KeyValuePair<Snapshot, PageSymbol>(snap, sym));
                        }
                    }
                    return true;
                });
            }
            if (!changes.Any()) { return; }

            // Second pass over every page of the project, because a device may sit on any page,
            // not just those of the snapshot.
            foreach (var mgr in PageTransactionManager.GetForAllPages(_workDbPath))
            {
                mgr.Execute((tr, db, pageId) =>
                {
                    var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                    foreach (ObjectId id in space)
                    {
                        if (!(tr.GetObject(id, OpenMode.ForRead) is BlockReference)) { continue; }
                        var device = new PageSymbol(id, pageId);
                        if (!device.AppLoad(tr, db) || device.GetSymbolGroupType() != SymbolGroupType.Device) { continue; }
                        // A device is matched by the parent's old tag and location. If two changed
                        // parents shared that pair, the first one wins.
                        var change = changes.FirstOrDefault(c => c.Key.Tag == (device.Tag ?? string.Empty) && c.Key.Location == (device.Location ?? string.Empty));
                        // FirstOrDefault on KeyValuePair gives a null Value when nothing matches.
                        if (change.Value == null) { continue; }
                        device.SetTag(tr, db, change.Value.Tag);
                        device.SetLocation(tr, db, change.Value.Location);
                        // Maker and catalog number come from the parent's current symbol.
                        device.SetAttribute(tr, db, "MAKER", change.Value.Maker);
                        device.SetAttribute(tr, db, "CATALOGNO", change.Value.CatalogNo);
                        device.AppSave(tr, db);
                        SystemManager.Instance.LOGGER.InfoFormat("機器シンボル更新 : page={0}, handle={1}", pageId, device.Handle);
                    }
                    return true;
                });
            }
        }
    }
}
