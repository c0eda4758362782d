/*
 * Saves the active drawing under a name the user chooses, proposing a name and a folder from what
 * the drawing contains. CreatePath picks a file prefix and a folder from the report, frame, setten
 * or symbol data in the drawing. The save dialog then fixes the target, the database is purged
 * twice, and the DWG is written. For symbol drawings a PNG thumbnail is made next to the file, and
 * each entity's line weight is recorded first. Afterwards the user chooses between closing the
 * drawing and keeping it open; if it stays open, the recorded line weights are written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.Config
{
    public class CmdSaveAsEx : BaseCommand
    {
        [CommandMethod("EVNETO", "SaveAsEx", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                // Null until the save has happened; after that it maps entity ids to the line
                // weights they had before the thumbnail was made, and it is empty when no
                // thumbnail was made.
                Dictionary<ObjectId, LineWeight> lineWeightId = null;

                var doc = Application.DocumentManager.MdiActiveDocument;

                // The command runs in session context, so the document is locked before the
                // transactions and the save.
                using (doc.LockDocument())
                {
                    bool IsThumbnail = false;

                    var db = doc.Database;

                    string filename = Path.GetFileName(doc.Name);

                    using (var tr = doc.TransactionManager.StartTransaction())
                    {
                        // A name containing "Drawing" is cleared so that only a prefix is
                        // proposed; for example, "Drawing1.dwg" becomes "" and createName then
                        // yields just the prefix.
                        filename = filename.Contains("Drawing") ? "" : filename;
                        string dir = "";

                        // The boolean that CreatePath returns is ignored; only its ref outputs are
                        // used.
                        CreatePath(doc, ref filename, ref dir, ref IsThumbnail);

                        // 保存ダイアログ
                        string pathname = Path.GetDirectoryName(doc.Name);
                        // The folder the document already has takes priority over the folder from
                        // CreatePath; the configured folder is used only when doc.Name has no
                        // directory part.
                        dir = string.IsNullOrEmpty(pathname) ? dir : pathname;
                        // If dir turns out to name an existing file, its parent folder becomes the
                        // dialog's initial directory.
                        if (File.Exists(dir))
                        {
                            dir = Path.GetDirectoryName(dir);
                        }

                        SaveFileDialog save = new SaveFileDialog
                        {
                            Title = "名前を付けて保存",
                            Filter = AppConstants.Paths.Filter["DWG"],
                            FileName = filename,
                            InitialDirectory = dir
                        };
                        // Cancelling returns before Commit, so the transaction is disposed without
                        // being committed, nothing is purged or saved, the close prompt is
                        // skipped, and Exit still runs.
                        if (save.ShowDialog() != DialogResult.OK) return;
                        filename = save.FileName;

                        //ZoomExtしとく
                        ViewUtility.ZoomExt(db);
                        tr.Commit();
                    }

                    // パージかける
                    // やり直しする時があるので
                    Purge(db);
                    // A second pass can remove records that became unreferenced only after the
                    // first pass erased whatever used them, such as a linetype used only by a
                    // layer that was purged.
                    Purge(db);

                    // TemporarySysVar holds ISAVEBAK at 1 for the scope of the SaveAs call only.
                    using (new TemporarySysVar("ISAVEBAK", 1))
                    {
                        db.SaveAs(filename, true, DwgVersion.Current, db.SecurityParameters);
                    }

                    // Created even when no thumbnail is wanted, so the keep-open branch below runs
                    // over an empty map and changes nothing.
                    lineWeightId = new Dictionary<ObjectId, LineWeight>();
                    if (IsThumbnail)
                    {
                        // The thumbnail sits next to the saved drawing; for example, C:\sym\a.dwg
                        // gives C:\sym\a.png.
                        string pngFilename = Path.ChangeExtension(filename, "png");

                        var thumbnail = new Thumbnail();
                        PromptSelectionResult ssres = doc.Editor.SelectAll();
                        // The thumbnail is made only when SelectAll succeeds; otherwise the map
                        // stays empty.
                        if (ssres.Status == PromptStatus.OK)
                        {
                            ObjectId[] ids = ssres.Value.GetObjectIds();
                            using (var tr = doc.Database.TransactionManager.StartTransaction())
                            {
                                // Ids that are not entities are skipped; the weights are captured
                                // before CreateThumbnail so they can be restored if the drawing
                                // stays open.
                                foreach (var id in ids)
                                {
                                    Entity ent = tr.GetObject(id, OpenMode.ForRead) as Entity;
                                    if (ent != null)
                                    {
                                        lineWeightId[id] = ent.LineWeight;
                                    }
                                }
                            }
                            thumbnail.CreateThumbnail(pngFilename, doc, ids);
                        }
                    }
                }

                // 図面を閉じる
                if (MessageBox.Show("図面を閉じますか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The document closes without saving changes made after the SaveAs above.
                    doc.CloseAndDiscard();
                }
                else
                {
                    // Each recorded entity is reopened for write and gets back the line weight it
                    // had before the thumbnail was made.
                    if (lineWeightId !=null)
                    {
                        using (doc.LockDocument())
                        using (var tr = doc.Database.TransactionManager.StartTransaction())
                        {
                            foreach(var kv in lineWeightId)
                            {
                                Entity ent = tr.GetObject(kv.Key, OpenMode.ForWrite) as Entity;
                                ent.LineWeight = kv.Value;
                            }
                            tr.Commit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("名前を付けて保存", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "名前を付けて保存", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>
        /// 最後の保存場所と保存名称を構築
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="filename"></param>
        /// <param name="dir"></param>
        /// <param name="IsThumbnail"></param>
        /// <returns></returns>
        private bool CreatePath(Document doc, ref string filename, ref string dir, ref bool IsThumbnail)
        {
            // ツリーで選択している場合はそっち優先
            if (SystemManager.Instance.ProjectTreeManager.GetPageNode(doc) != null)
            {
                // When the project tree has a page node for this document, filename and dir are
                // left as passed and the method returns false.
                return false;
            }

            ProfileIO props = new ProfileIO();
            // For an empty name, createName returns the prefix alone; a name that does not contain
            // the prefix gets it prepended; a name that already contains it anywhere is kept. With
            // prefix "P_", "a.dwg" becomes "P_a.dwg" and "P_a.dwg" is unchanged. An empty prefix
            // always leaves the name unchanged, because every string contains "".
            Func<string, string, string> createName = (defPrefix, defName) =>
             {
                 return string.IsNullOrEmpty(defName) ? defPrefix :
                        !defName.Contains(defPrefix) ? (defPrefix + defName) :
                                                            defName;
             };

            // The checks run in a fixed order (report form, frame, setten, symbol) and the first
            // match wins. Every report form returns true, and a category outside the listed ones
            // leaves filename and dir unchanged.
            var rptInfo = DwgDictionaryUtils.LoadReportFormDictionary(doc.Database);
            if (rptInfo != null)
            {
                switch (rptInfo.CategoryType)
                {
                    case ProjectObject.SheetAttribute.Category.Buhin:
                        filename = createName(props.prefixItem.Buhin, filename);
                        dir = props.formItem.Buhin;
                        return true;
                    case ProjectObject.SheetAttribute.Category.BuhinShukei:
                        filename = createName(props.prefixItem.BuhinShukei, filename);
                        dir = props.formItem.BuhinShukei;
                        return true;
                    case ProjectObject.SheetAttribute.Category.Mokuji:
                        filename = createName(props.prefixItem.Mokuji, filename);
                        dir = props.formItem.Mokuji;
                        return true;
                    case ProjectObject.SheetAttribute.Category.NetList:
                        filename = createName(props.prefixItem.NetList, filename);
                        dir = props.formItem.NetList;
                        return true;
                    case ProjectObject.SheetAttribute.Category.Tanshidai:
                        filename = createName(props.prefixItem.Tanshidai, filename);
                        dir = props.formItem.Tanshidai;
                        return true;
                    case ProjectObject.SheetAttribute.Category.DeviceList:
                        filename = createName(props.prefixItem.DeviceList, filename);
                        dir = props.formItem.DeviceList;
                        return true;
                    case ProjectObject.SheetAttribute.Category.CableList:
                        filename = createName(props.prefixItem.CableList, filename);
                        dir = props.formItem.CableList;
                        return true;
                    default:
                        return true;
                }
            }

            var zuwaku = DwgDictionaryUtils.LoadZuwakuDictionary(doc.Database);
            if (zuwaku != null)
            {
                filename = createName(props.prefixItem.Zuwaku, filename);
                // Frame, setten and symbol drawings take their folder from pathItem, while report
                // forms use formItem.
                dir = props.pathItem.Zuwaku;
                return false;
            }

            var setten = DwgDictionaryUtils.LoadSettenFormDictionary(doc.Database);
            if (setten)
            {
                filename = createName(props.prefixItem.Setten, filename);
                dir = props.pathItem.Setten;
                return false;
            }

            var symbol = DwgDictionaryUtils.LoadPageSymbolDictionary(doc.Database);
            if (symbol != null)
            {
                // Symbol drawings keep their file name and only set the folder and the thumbnail
                // flag.
                dir = props.pathItem.Symbol;
                IsThumbnail = true;
                return false;
            }

            // A drawing that matches none of the checks keeps the incoming filename and dir.
            return false;
        }

        /// <summary>
        /// Collects every record from six symbol tables and every entry from seven named
        /// dictionaries. db.Purge then reduces that collection to the objects nothing references,
        /// and those are erased in one transaction.
        /// </summary>
        private void Purge(Database db)
        {
            var ids = new ObjectIdCollection();

            var symbols = GetSymbolTableRecords(db.LayerTableId);
            symbols.AddRange(GetSymbolTableRecords(db.LinetypeTableId));
            symbols.AddRange(GetSymbolTableRecords(db.DimStyleTableId));
            symbols.AddRange(GetSymbolTableRecords(db.BlockTableId));
            symbols.AddRange(GetSymbolTableRecords(db.TextStyleTableId));
            symbols.AddRange(GetSymbolTableRecords(db.RegAppTableId));
            symbols.ForEach(id => ids.Add(id));

            var osDicts = GetDictionaryEntries(db.GroupDictionaryId);
            osDicts.AddRange(GetDictionaryEntries(db.MaterialDictionaryId));
            osDicts.AddRange(GetDictionaryEntries(db.MLStyleDictionaryId));
            osDicts.AddRange(GetDictionaryEntries(db.MLeaderStyleDictionaryId));
            osDicts.AddRange(GetDictionaryEntries(db.VisualStyleDictionaryId));
            osDicts.AddRange(GetDictionaryEntries(db.TableStyleDictionaryId));
            osDicts.AddRange(GetDictionaryEntries(db.PlotStyleNameDictionaryId));
            osDicts.ForEach(id => ids.Add(id));

            db.Purge(ids);

            using (var trans = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in ids)
                {
                    // The object is opened for write because Erase needs write access.
                    var dbObj = trans.GetObject(id, OpenMode.ForWrite);
                    if (dbObj != null)
                    {
                        dbObj.Erase();
                    }
                }

                trans.Commit();
            }
        }

        /// <summary>
        /// Returns the ids of all records in the symbol table; the list is empty when the id has no
        /// database or the object is not a SymbolTable.
        /// </summary>
        private List<ObjectId> GetSymbolTableRecords(ObjectId idTable)
        {
            List<ObjectId> idRecords = new List<ObjectId>();

            var db = idTable.Database;
            if (db == null)
            {
                return idRecords;
            }

            // Nothing is changed here, so disposing the transaction without a commit is enough.
            using (var tr = db.TransactionManager.StartTransaction())
            {
                if (tr.GetObject(idTable, OpenMode.ForRead) is SymbolTable table)
                {
                    foreach (ObjectId id in table)
                    {
                        idRecords.Add(id);
                    }
                }
            }

            return idRecords;
        }

        /// <summary>
        /// Returns the object ids stored as values in the dictionary; the list is empty when the id
        /// has no database or the object is not a DBDictionary.
        /// </summary>
        private List<ObjectId> GetDictionaryEntries(ObjectId idDict)
        {
            List<ObjectId> entries = new List<ObjectId>();

            Database db = idDict.Database;
            if (db == null)
            {
                return entries;
            }

            using (var tr = db.TransactionManager.StartTransaction())
            {
                if (tr.GetObject(idDict, OpenMode.ForRead) is DBDictionary dict)
                {
                    foreach (DBDictionaryEntry entry in dict)
                    {
                        entries.Add(entry.Value);
                    }
                }
            }

            return entries;
        }
    }


}
