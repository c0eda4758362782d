/*
 * Reads layout and layer information from drawing databases through the Teigha API. Layout names
 * can come from a file path or from a database the caller already holds; the file path opens a
 * temporary database that is disposed after reading. GetLayoutId works inside a transaction owned
 * by the caller, while the other methods open and close their own. The layer methods either record
 * which layers are locked or frozen, or unlock every locked layer in place.
 */
using System.Collections.Generic;

using Teigha.DatabaseServices;

namespace ExportLayout
{
    class DwgAccess
    {
        public static List<string> GetLayoutNames(string filePath, bool excludeModelSpace = true)
        {
            // The database is created without a default drawing and without a document, so
            // ReadDwgFile fills it from the file. The file is opened read-only with sharing
            // allowed.
            using (Database db = new Database(false, true))
            {
                // 将DWG文件读取数据库中
                db.ReadDwgFile(filePath, FileOpenMode.OpenForReadAndAllShare, false, "");
                return GetLayoutNames(db, excludeModelSpace);
            }
        }

        // Get [Layout] name of the specified DWG Database.
        public static List<string> GetLayoutNames(Database database, bool excludeModelSpace = true)
        {
            List<string> layoutNames = new List<string>();

            // 创建一个事务，用于访问数据库对象
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                // 使用BlockTable访问“模型”和“图纸”，并分别得到Id。
                BlockTable blkTable = (BlockTable)trans.GetObject(database.BlockTableId, OpenMode.ForRead);
                ObjectId idMs = blkTable[BlockTableRecord.ModelSpace];

                // 使用DBDictionary访问“图纸”
                DBDictionary layoutDic = (DBDictionary)trans.GetObject(database.LayoutDictionaryId, OpenMode.ForRead);
                foreach (DBDictionaryEntry de in layoutDic)
                {
                    Layout lay = (Layout)trans.GetObject(de.Value, OpenMode.ForRead);
                    // The model layout is recognised by its block table record being model space.
                    // When excludeModelSpace is false, every layout is listed.
                    if (lay.BlockTableRecordId != idMs || !excludeModelSpace)
                    {
                        layoutNames.Add(lay.LayoutName);
                    }
                }

                // 完成与数据库的事务。
                trans.Commit();
            }
            return layoutNames;
        }

        /// <summary>
        /// Requires an open transaction from the caller. The name match is case-sensitive, and the
        /// method returns ObjectId.Null when no layout has exactly that name.
        /// </summary>
        public static ObjectId GetLayoutId(Database database, Transaction trans, string layoutName)
        {
            ObjectId objId = ObjectId.Null;
            // 使用DBDictionary访问“图纸”
            DBDictionary layoutDic = (DBDictionary)trans.GetObject(database.LayoutDictionaryId, OpenMode.ForRead);
            foreach (DBDictionaryEntry de in layoutDic)
            {
                Layout lay = (Layout)trans.GetObject(de.Value, OpenMode.ForRead);
                if (lay.LayoutName.Equals(layoutName))
                {
                    objId = de.Value;
                    break;
                }
            }

            return objId;
        }

        public static LayerState GetLayerState(Database database)
        {
            // The transaction below only reads. A layer that is both locked and frozen is passed
            // to both Add methods.
            LayerState state = new LayerState();

            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                LayerTable layTable = (LayerTable)trans.GetObject(database.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId objId in layTable)
                {
                    LayerTableRecord record = (LayerTableRecord)trans.GetObject(objId, OpenMode.ForRead);
                    string layName = record.Name;

                    if (record.IsLocked)
                        state.AddLockedLayer(layName);

                    if (record.IsFrozen)
                        state.AddFrozenLayer(layName);
                }
            }

            return state;
        }

        public static void UnlockLayers(Database database)
        {
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                LayerTable layTable = (LayerTable)trans.GetObject(database.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId objId in layTable)
                {
                    LayerTableRecord record = (LayerTableRecord)trans.GetObject(objId, OpenMode.ForRead);
                    if (record.IsLocked)
                    {
                        // Records are opened for read while iterating. Each locked one is upgraded
                        // to write only for the change and then downgraded again.
                        record.UpgradeOpen();
                        record.IsLocked = false;
                        record.DowngradeOpen();
                    }
                }

                // Without this commit, disposing the transaction would discard the unlocks.
                trans.Commit();
            }
        }
    }
}
