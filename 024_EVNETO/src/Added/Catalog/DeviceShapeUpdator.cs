using EVNETO.Cabinet;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EVNETO.Catalog
{
    /// <summary>
    /// After catalog outlines changed, redraws the device symbols of the current project that use
    /// them: each device whose catalog item (group and item id) has a changed outline gets its
    /// block redefined from the new front outline.
    /// </summary>
    internal static class DeviceShapeUpdator
    {
        public static void UpdateDeviceShapes(IEnumerable<CatalogShapeRecord> changedShapes)
        {
            // A null argument counts as no changes.
            var shapes = changedShapes?.ToList() ?? new List<CatalogShapeRecord>();
            var workDb = SystemManager.Instance.ProjectTreeManager?.CurrentWorkDB;
            // Nothing is done without changed shapes or an open project.
            if (!shapes.Any() || workDb == null) { return; }

            foreach (var mgr in PageTransactionManager.GetForAllPages(workDb.Path))
            {
                mgr.Execute((tr, db, pageId) =>
                {
                    var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                    foreach (ObjectId id in space)
                    {
                        // Only block references can be device symbols.
                        if (!(tr.GetObject(id, OpenMode.ForRead) is BlockReference)) { continue; }
                        var device = new DeviceSymbol(id, pageId);
                        // Block references that do not load as device symbols are skipped.
                        if (!device.AppLoad(tr, db)) { continue; }
                        var option = CatalogItemAttribute.FromString(device.Option);
                        // A device matches on its catalog item's parent id and group name.
                        if (option == null || !shapes.Any(s => s.ParentId == option.ParentId && s.GroupName == option.Group)) { continue; }

                        var file = CmdInsertDevice.CreateShapeAsTempDWG(device, CatalogShapeRecord.eFileType.eFront, true);
                        // When no outline file could be made, that device keeps its old block.
                        if (string.IsNullOrEmpty(file)) { continue; }
                        using (var source = new Database(false, true))
                        {
                            // The extension test ignores case. DXF files are read as DXF and
                            // anything else as DWG.
                            if (string.Compare(Path.GetExtension(file), ".DXF", true) == 0) source.DxfIn(file, null);
                            else source.ReadDwgFile(file, FileShare.Read, true, "");
                            // The outline goes in under the device's own block name, so every
                            // reference to that block shows the new shape.
                            db.Insert(device.GetBlockName(tr, db), source, true);
                        }
                        SystemManager.Instance.LOGGER.InfoFormat("機器外形更新 : page={0}, handle={1}", pageId, device.Handle);
                    }
                    return true;
                });
            }
        }
    }
}
