/*
 * Reads drawing files through Teigha databases in three ways. It lists a drawing's layouts, each
 * flagged by whether it holds drawable content. It writes a copy with a chosen layout made
 * current. It re-saves a drawing as DWG or DXF of a given version. Each operation opens its own
 * Database without a default drawing and disposes it before returning, so no database is shared
 * between calls. PrepareWorkData, ExportDwg and ExportDxf catch every exception, write its message
 * and stack trace to Trace, and return false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Teigha.DatabaseServices;

namespace RalnoVo.Export
{
    internal class DwgAccess
    {
        #region Public method

        /// <summary>
        /// .dwgファイルからレイアウト名の一覧を取得します。
        /// </summary>
        /// <param name="filePath">.dwgファイルのパスを指定してください。</param>
        /// <param name="excludeModelSpace">Layout0を除くかどうか。</param>
        public static List<DwgLayout> GetLayoutNames(string filePath, bool excludeModelSpace = true)
        {
            // A missing file yields this empty list rather than an exception. Errors thrown while
            // reading or opening objects are not caught here and reach the caller.
            List<DwgLayout> ret = new List<DwgLayout>();
            
            // open dwg
            if (!File.Exists(filePath))
            {
                return ret; // return an empty list
            }


            using (Database db = new Database(false, true))
            {
                db.ReadDwgFile(filePath, FileOpenMode.OpenForReadAndAllShare, false, "");

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space is identified by its block table record id, so its layout entry
                    // can be recognized in the loop below.
                    ObjectId modelSpaceId = blockTable[BlockTableRecord.ModelSpace];

                    DBDictionary layoutDictionary = tr.GetObject(db.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary;
                    foreach (DBDictionaryEntry item in layoutDictionary)
                    {
                        Layout layout = tr.GetObject(item.Value, OpenMode.ForRead) as Layout;
                        // Paper-space layouts are always kept; the model layout is kept only when
                        // excludeModelSpace is false. The HasEntity result becomes the layout's
                        // CanExport flag.
                        if (layout.BlockTableRecordId != modelSpaceId || !excludeModelSpace)
                        {
                            bool hasEntity = HasEntity(tr, layout.BlockTableRecordId);
                            ret.Add(new DwgLayout(layout.LayoutName, hasEntity));
                        }
                    }
                    tr.Commit();
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns true at the first entity that is either not a viewport or a viewport numbered
        /// above 1. Objects that are not entities are skipped. A layout holding no entities, or
        /// only viewports numbered 1 or less, therefore counts as having nothing to export.
        /// </summary>
        private static bool HasEntity(Transaction tr, ObjectId btrId)
        {
            BlockTableRecord btr = tr.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord;
            foreach (ObjectId entId in btr)
            {
                Entity ent = tr.GetObject(entId, OpenMode.ForRead, false, true) as Entity;
                if (ent != null)
                {
                    if (ent is Viewport)
                    {
                        // ViewPort #1 is always exists.
                        if ((ent as Viewport).Number > 1)
                        {
                            return true;
                        }
                        continue; // to next entity
                    }
                    return true;
                }
            }
            return false;
        }

        #region Convert
        /// <summary>
        /// Opens the original for reading, makes it the host's working database, switches the
        /// current layout to layoutName, and saves the result as an AC1027 drawing at workFilePath.
        /// Any exception is traced and turned into a false return.
        /// </summary>
        public static bool PrepareWorkData(string orgFilePath, string workFilePath, string layoutName)
        {
            try
            {
                using (Database db = new Database(false, true))
                {
                    try
                    {
                        db.ReadDwgFile(orgFilePath, FileOpenMode.OpenForReadAndAllShare, false, "");
                        // LayoutManager.Current is used right after this assignment, so the layout
                        // switch is made while db is the working database.
                        HostApplicationServices.WorkingDatabase = db;
                        LayoutManager.Current.CurrentLayout = layoutName;
                        db.SaveAs(workFilePath, DwgVersion.AC1027, false);
                    }
                    finally
                    {
                        // Cleared in finally so a failed read, layout switch or save does not
                        // leave the host pointing at the database the using block is about to
                        // dispose.
                        HostApplicationServices.WorkingDatabase = null;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Validates the inputs, then resolves the version name through DrawingVersion.Get, where
        /// an unknown name becomes AC1027. It then dispatches on the destination extension; any
        /// extension other than .dwg or .dxf returns false without writing anything.
        /// </summary>
        public bool Export(string srcPath, string dstPath, string dwgVersionName)
        {
            if (!File.Exists(srcPath) || string.IsNullOrEmpty(dstPath) || string.IsNullOrEmpty(dwgVersionName))
            {
                return false;
            }

            DwgVersion dwgVersion = DrawingVersion.Get(dwgVersionName);

            string dstFileExt = Path.GetExtension(dstPath);
            if (dstFileExt.IsEqualTo(".dwg"))
            {
                return ExportDwg(srcPath, dstPath, dwgVersion);
            }
            else if (dstFileExt.IsEqualTo(".dxf"))
            {
                return ExportDxf(srcPath, dstPath, dwgVersion);
            }
            return false;
        }

        private bool ExportDwg(string srcPath, string dstPath, DwgVersion dwgVersion)
        {
            try
            {
                using (Database db = new Database(false, true))
                {
                    // Opened with read/write, no-share access, unlike the shared read-only mode
                    // GetLayoutNames and PrepareWorkData use.
                    db.ReadDwgFile(srcPath, FileOpenMode.OpenForReadAndWriteNoShare, false, "");
                    db.SaveAs(dstPath, dwgVersion, false);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
            return true;
        }

        private bool ExportDxf(string dwgPath, string dxfPath, DwgVersion dwgVersion)
        {
            try
            {
                using (Database db = new Database(false, true))
                {
                    db.ReadDwgFile(dwgPath, FileOpenMode.OpenForReadAndWriteNoShare, false, "");
                    // 16 is the precision argument of DxfOut, the number of decimal places written
                    // for real values.
                    db.DxfOut(dxfPath, 16, dwgVersion);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
            return true;
        }
        #endregion

        #endregion
    }
}
