/*
 * Prepares a drawing database so that one named paper-space layout can be exported as several
 * layouts, one per viewport. First it repoints PDF underlay and raster image sources and external
 * references at files it can find next to the source drawing, copying them into the export folder.
 * Sources it cannot find are dropped, and the external references it found are reloaded and bound.
 * It then checks the target layout's objects against the layout limits, records its viewports in a
 * LayoutModel and erases objects that lie outside. Next it deletes every other layout, copies the
 * target once per valid viewport and strips each copy down to its own viewport. Finally it
 * explodes dimensions and leaders. The order matters: viewports are read only after the references
 * are bound, and the copies are made before the original layout is deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace ExportLayout
{
    /// <summary>
    /// Each instance is tied to one source drawing path, given to the constructor, which is the
    /// base for finding referenced files; Do is the only public entry point.
    /// </summary>
    public class LayoutEditor
    {
        /// <summary>
        /// Path of the drawing the database was loaded from; its directory is where relative and
        /// unresolved reference paths are looked up.
        /// </summary>
        private string _originalDwgPath = string.Empty;

        public LayoutEditor(string orgDwgPath)
        {
            _originalDwgPath = orgDwgPath;
        }

        /// <summary>
        /// Returns true when the edited layout produced at least one viewport; because EditLayout
        /// catches its own exceptions, a failure partway through shows up here as whatever
        /// viewports were recorded before it, often none.
        /// </summary>
        public bool Do(Database database, string filePath, string layoutName)
        {
            // Runs before any edits so that the objects EditLayout opens and changes are reached
            // with the layer state this call sets up.
            DwgAccess.UnlockLayers(database);
            return EditLayout(database, filePath, layoutName).Viewports.Count() > 0;
        }

        /// <summary>
        /// Writes the elapsed seconds of one phase to the console; the same Stopwatch is restarted
        /// for each phase, so each figure covers only that phase.
        /// </summary>
        private void ShowElapsedTime(string label, Stopwatch sw)
        {
            Console.WriteLine($"    {label}: {sw.Elapsed.TotalSeconds} secs");
        }

        /// <summary>
        /// 参照元のパスをエクスポート先ファイルパスの親ディレクトリを基準に解決する
        /// </summary>
        /// <param name="refPath">ドキュメント定義に記載されているパス</param>
        /// <param name="resolvedPath">実際にロードする際のパス</param>
        /// <param name="copySrcPath">ファイルをコピーする場合のコピー元パス</param>
        /// <returns></returns>
        private bool ResolveReferencePath(string refPath, out string resolvedPath, out string copySrcPath)
        {
            // Both outputs start empty so that a false return never leaves a stale path in them.
            resolvedPath = string.Empty;
            copySrcPath = string.Empty;
            // Only the file name is kept for the fallback lookup and for the ".\name" form written
            // back into the drawing, so any folder structure in the reference is flattened.
            string fileName = Path.GetFileName(refPath);
            // A rooted path is used unchanged only if the file exists there. A rooted path that is
            // missing falls through to the file-name lookup below, for example "C:\old\p.pdf" with
            // a source drawing in "D:\work" is next tried as "D:\work\p.pdf".
            if (Path.IsPathRooted(refPath))
            {
                if (File.Exists(refPath))
                {
                    resolvedPath = refPath;
                    copySrcPath = refPath;
                    return true;
                }
            }
            else
            {
                // A relative reference is resolved against the source drawing's folder, not the
                // process working directory.
                string dirPathOfOrgDwgPath = Path.GetDirectoryName(_originalDwgPath);
                // The trailing separator makes Uri treat the base as a folder. Without it, base
                // "C:\a\b" and reference "x.pdf" resolve to "C:\a\x.pdf"; with "C:\a\b\" they
                // resolve to "C:\a\b\x.pdf".
                if (!dirPathOfOrgDwgPath.EndsWith("\\"))
                {
                    dirPathOfOrgDwgPath += "\\";
                }
                // Combining the two Uris resolves "..\" and ".\" segments, so "..\img\x.png" from
                // "C:\a\b\" becomes "C:\a\img\x.png".
                Uri dirUri = new(dirPathOfOrgDwgPath);
                Uri refUri = new(dirUri, refPath);
                string refFullPath = refUri.LocalPath;
                if (File.Exists(refFullPath))
                {
                    // The path stored in the drawing becomes relative to its own folder, while
                    // copySrcPath keeps the real location so the caller can copy the file next to
                    // the exported drawing.
                    resolvedPath = $".\\{fileName}";
                    copySrcPath = refFullPath;
                    return true;
                }
            }

            // Last resort, reached for a missing rooted path or an unresolvable relative one: look
            // for the bare file name directly in the source drawing's folder.
            string dirPathOfOrgDwgPath2 = Path.GetDirectoryName(_originalDwgPath);
            string refFullPath2 = Path.Combine(dirPathOfOrgDwgPath2, fileName);
            if (File.Exists(refFullPath2))
            {
                resolvedPath = $".\\{fileName}";
                copySrcPath = refFullPath2;
                return true;
            }
            // False means the caller should treat the referenced file as missing.
            return false;
        }

        /// <summary>
        /// レイアウトを編集する
        /// </summary>
        /// <param name="database">編集元DB</param>
        /// <param name="layoutName">レイアウト名</param>
        /// <returns>処理対象のビューポートが存在しなければ false</returns>
        private LayoutModel EditLayout(Database database, string filePath, string layoutName)
        {
            // The result collects viewports as the phases run and is returned even if an exception
            // stops the work partway through.
            LayoutModel result = new(layoutName, filePath);
            // The stopwatch is first started in the second transaction, so the reference cleanup
            // in the first transaction is not timed.
            Stopwatch sw = new();
            try
            {
                // ビューごとにレイアウトを複製する前にビュー外の余計な図形を削除しておく

                using (var trans = database.TransactionManager.StartTransaction())
                {
                    // modelspaceのエンティティを処理する
                    using ObjectIdCollection hasReloadedXrefs = new();
                    using ObjectIdCollection removeTargets = new();
                    // The named objects dictionary holds the PDF definition dictionary, which may
                    // be absent when the drawing has no PDF underlays.
                    DBDictionary nod = trans.GetObject(database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;

                    // PDFイメージ
                    string pdfDicKey = UnderlayDefinition.GetDictionaryKey(typeof(PdfDefinition));
                    // Every PDF definition is either repointed or removed, so the exported drawing
                    // keeps no PDF reference to a path that did not resolve from the source
                    // drawing.
                    if (nod.Contains(pdfDicKey))
                    {
                        DBDictionary pdfDicDic = trans.GetObject(nod.GetAt(pdfDicKey), OpenMode.ForRead) as DBDictionary;
                        using (var removeList = new ObjectIdCollection())
                        {
                            foreach (DBDictionaryEntry entry in pdfDicDic)
                            {
                                PdfDefinition def = trans.GetObject(entry.Value, OpenMode.ForRead) as PdfDefinition;
                                string referencePath = def.SourceFileName;
                                // A definition whose file cannot be found is collected for
                                // removal; its entry is removed only after the loop, so the
                                // dictionary is not changed while it is being enumerated.
                                if (!ResolveReferencePath(referencePath, out string pathInDoc, out string copySrcPath))
                                {
                                    // 参照元ファイルが実際にはないため消す
                                    removeList.Add(entry.Value);
                                    continue;
                                }
                                // A rooted result means the file was found at its absolute path
                                // and the definition is left alone; a relative result (".\name")
                                // means the file has to sit beside the exported drawing.
                                if (!Path.IsPathRooted(pathInDoc))
                                {
                                    // 解決不能であった相対パスを、エクスポート先ファイルパスの親ディレクトリに解決されるようにファイルをコピーして変更する
                                    var dirPathOfSavedDwgPath = Path.GetDirectoryName(filePath);

                                    // Uses the file name of the original reference, which matches
                                    // the fileName that ResolveReferencePath put into pathInDoc.
                                    string filePathOfSavedDwgPath = Path.Combine(dirPathOfSavedDwgPath, Path.GetFileName(referencePath));
                                    // An existing file of the same name in the export folder is
                                    // kept and not overwritten, so two sources with the same name
                                    // but different folders both end up pointing at whichever file
                                    // is there first.
                                    if (!File.Exists(filePathOfSavedDwgPath))
                                    {
                                        // 未配置の時だけコピーして配置する
                                        File.Copy(copySrcPath, filePathOfSavedDwgPath);
                                    }
                                    // The definition is opened for read during the scan and
                                    // upgraded only for this one write, then downgraded again.
                                    def.UpgradeOpen();
                                    def.SourceFileName = pathInDoc;
                                    def.DowngradeOpen();
                                }
                            }
                            // Removal runs only when something was collected, so the dictionary is
                            // not opened for write needlessly.
                            if (removeList.Count > 0)
                            {
                                pdfDicDic.UpgradeOpen();
                                foreach (ObjectId removeId in removeList)
                                {
                                    pdfDicDic.Remove(removeId);
                                }
                                pdfDicDic.DowngradeOpen();
                            }
                        }
                    }

                    // イメージ参照
                    var imgDicID = RasterImageDef.GetImageDictionary(database);
                    // ObjectId.Null means the drawing has no image dictionary; otherwise raster
                    // image definitions get the same resolve, copy, repoint or remove treatment as
                    // the PDF definitions above.
                    if (imgDicID != ObjectId.Null)
                    {
                        DBDictionary imgDic = trans.GetObject(imgDicID, OpenMode.ForRead) as DBDictionary;
                        using (var removeList = new ObjectIdCollection())
                        {
                            foreach (DBDictionaryEntry entry in imgDic)
                            {
                                RasterImageDef def = trans.GetObject(entry.Value, OpenMode.ForRead) as RasterImageDef;
                                string referencePath = def.SourceFileName;
                                if (!ResolveReferencePath(referencePath, out string pathInDoc, out string copySrcPath))
                                {
                                    // 参照元ファイルが実際にはないため消す
                                    removeList.Add(entry.Value);
                                    continue;
                                }
                                // As with PDFs, only relative results trigger a copy into the
                                // export folder and a change to the stored source path.
                                if (!Path.IsPathRooted(pathInDoc))
                                {
                                    // 解決不能であった相対パスを、エクスポート先ファイルパスの親ディレクトリに解決されるようにファイルをコピーして変更する
                                    var dirPathOfSavedDwgPath = Path.GetDirectoryName(filePath);

                                    string filePathOfSavedDwgPath = Path.Combine(dirPathOfSavedDwgPath, Path.GetFileName(referencePath));
                                    if (!File.Exists(filePathOfSavedDwgPath))
                                    {
                                        File.Copy(copySrcPath, filePathOfSavedDwgPath);
                                    }
                                    def.UpgradeOpen();
                                    def.SourceFileName = pathInDoc;
                                    def.DowngradeOpen();
                                }
                            }
                            if (removeList.Count > 0)
                            {
                                imgDic.UpgradeOpen();
                                foreach (ObjectId removeId in removeList)
                                {
                                    imgDic.Remove(removeId);
                                }
                                imgDic.DowngradeOpen();
                            }
                        }
                    }

                    // Model space is added first, then each paper-space block record, so external
                    // references placed in any space are checked.
                    BlockTable bt = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var mspace = bt[BlockTableRecord.ModelSpace];
                    removeTargets.Add(mspace);

                    // The layout dictionary also lists the model layout, whose block record is
                    // model space; it is skipped because model space was already added.
                    foreach (DBDictionaryEntry entry in trans.GetObject(database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary)
                    {
                        Layout layout = trans.GetObject(entry.Value, OpenMode.ForRead) as Layout;
                        if (layout.BlockTableRecordId == mspace)
                        {
                            continue;
                        }

                        removeTargets.Add(layout.BlockTableRecordId);
                    }

                    using ObjectIdCollection brokenXrefs = new();
                    // Collects external reference block records to repoint or to erase. Both
                    // ObjectIdCollections are checked with Contains, so a reference inserted many
                    // times is handled only once.
                    foreach (ObjectId btrID in removeTargets)
                    {
                        BlockTableRecord btr = trans.GetObject(btrID, OpenMode.ForRead) as BlockTableRecord;
                        if (btr == null)
                        {
                            continue;
                        }
                        foreach (ObjectId id in btr)
                        {
                            // The third argument false means erased objects are not opened; the
                            // null check then skips anything that is not returned.
                            DBObject obj = trans.GetObject(id, OpenMode.ForRead, false);
                            if (obj == null)
                            {
                                continue;
                            }
                            if (obj is BlockReference)
                            {
                                BlockReference br = obj as BlockReference;

                                // The inserted block is looked up by name in the block table, and
                                // only those whose block record comes from an external reference
                                // are processed.
                                if (bt.Has(br.Name))
                                {
                                    ObjectId refID = bt[br.Name];
                                    BlockTableRecord refBtr = trans.GetObject(refID, OpenMode.ForRead) as BlockTableRecord;
                                    if (refBtr.IsFromExternalReference)
                                    {
                                        string refPath = refBtr.PathName;
                                        // A stored path that does not exist is retried as its file
                                        // name in the source drawing's folder, for example
                                        // "..\ref\base.dwg" becomes "<source folder>\base.dwg".
                                        if (!File.Exists(refPath))
                                        {
                                            // 相対パスの場合に、エクスポートファイルからのパスに変換してみる
                                            refPath = Path.Combine(Path.GetDirectoryName(_originalDwgPath), Path.GetFileName(refPath));
                                        }
                                        if (File.Exists(refPath))
                                        {
                                            // The path is rewritten once per external reference,
                                            // and its id is recorded for the reload and bind after
                                            // commit.
                                            if (!hasReloadedXrefs.Contains(refID))
                                            {
                                                refBtr.UpgradeOpen();
                                                refBtr.PathName = refPath;
                                                refBtr.DowngradeOpen();
                                                Trace.WriteLine($"xref resolved: {refPath}");

                                                hasReloadedXrefs.Add(refID);
                                            }
                                        }
                                        else
                                        {
                                            // External references found in neither place are
                                            // collected and their block records are erased after
                                            // the scan, rather than left pointing at missing
                                            // files.
                                            if (!brokenXrefs.Contains(refID))
                                            {
                                                brokenXrefs.Add(refID);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Erasing happens after the scan loops end, so the block records being
                    // iterated are not changed while being read.
                    foreach (ObjectId brokenXrefID in brokenXrefs)
                    {
                        BlockTableRecord brokenXref = trans.GetObject(brokenXrefID, OpenMode.ForWrite) as BlockTableRecord;
                        if (brokenXref != null)
                        {
                            brokenXref.Erase();
                        }
                    }
                    // Committing first makes the new PathName values part of the database before
                    // ReloadXrefs reads them.
                    trans.Commit();
                    if (hasReloadedXrefs.Count > 0)
                    {
                        Trace.WriteLine($"binding {hasReloadedXrefs.Count} xrefs");
                        // Reload loads the content from the repointed files; binding then makes
                        // that content part of this drawing, which the viewport pass below depends
                        // on.
                        database.ReloadXrefs(hasReloadedXrefs);
                        database.BindXrefs(hasReloadedXrefs, false);
                    }
                }

                // レイアウトのビューポートごとの図形以外を見えないようにする

                // xrefとブロックを解決した後でないとビューポートの情報が取れない
                List<string> layoutNames = new();

                // Second pass: record every paper-space layout name and classify the target
                // layout's objects against the layout limits.
                using (var trans = database.TransactionManager.StartTransaction())
                {
                    sw.Start();
                    BlockTable bt = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var mspace = bt[BlockTableRecord.ModelSpace];
                    // Every layout name except model is remembered so the duplication step can
                    // delete the layouts that are not being exported.
                    foreach (DBDictionaryEntry entry in trans.GetObject(database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary)
                    {
                        Layout layout = trans.GetObject(entry.Value, OpenMode.ForRead) as Layout;
                        if (layout.BlockTableRecordId == mspace)
                        {
                            continue;
                        }

                        layoutNames.Add(layout.LayoutName);
                        // Only the target layout's block record is scanned; other layouts are only
                        // named here.
                        if (layout.LayoutName.IsEqualTo(layoutName))
                        {
                            BlockTableRecord btr = trans.GetObject(layout.BlockTableRecordId, OpenMode.ForRead) as BlockTableRecord;
                            foreach (ObjectId id in btr)
                            {
                                // The fourth argument true forces objects on locked layers to
                                // open, so the later UpgradeOpen and Erase calls can succeed on
                                // them.
                                DBObject obj = trans.GetObject(id, OpenMode.ForRead, false, true);
                                if (obj == null)
                                {
                                    continue;
                                }

                                bool isOutviewportObject = false;
                                // Xlines and rays are unbounded, so instead of bounding boxes
                                // their lines are intersected with the limits rectangle; no
                                // intersection means the object counts as outside.
                                if (obj is Xline)
                                {
                                    Xline xline = obj as Xline;
                                    using (var lineSegment = new Line2d(new Point2d(xline.BasePoint.X, xline.BasePoint.Y), new Point2d(xline.SecondPoint.X, xline.SecondPoint.Y)))
                                    using (var edges = GeometryUtil.GetIntersections(lineSegment, layout.Limits.MinPoint, layout.Limits.MaxPoint))
                                    {
                                        isOutviewportObject = edges.Count < 1;
                                    }
                                }
                                else if (obj is Ray)
                                {
                                    Ray ray = obj as Ray;
                                    // A ray is built from its base and second point, so it only
                                    // counts as inside when the half-line reaching out from the
                                    // base meets the limits.
                                    using (var lineSegment = new Ray2d(new Point2d(ray.BasePoint.X, ray.BasePoint.Y), new Point2d(ray.SecondPoint.X, ray.SecondPoint.Y)))
                                    using (var edges = GeometryUtil.GetIntersections(lineSegment, layout.Limits.MinPoint, layout.Limits.MaxPoint))
                                    {
                                        isOutviewportObject = edges.Count < 1;
                                    }
                                }
                                else if (obj is Entity)
                                {
                                    Entity entity = obj as Entity;

                                    using (var entityEdges = GeometryUtil.GetBoundingPoints(trans, entity))
                                    {
                                        // An entity that yields no bounding points is treated as
                                        // outside and, unless it is a viewport, is erased.
                                        if (entityEdges == null || entityEdges.Count < 1)
                                        {
                                            isOutviewportObject = true;
                                        }
                                        else
                                        {
                                            var edges = GeometryUtil.GetEdgeCoordinates(entityEdges);
                                            // The outcome depends on whether the entity's edge
                                            // coordinates intersect the rectangle from
                                            // Limits.MinPoint to Limits.MaxPoint.
                                            isOutviewportObject = !GeometryUtil.Intersects(edges, layout.Limits.MinPoint, layout.Limits.MaxPoint);
                                        }
                                    }
                                }

                                // Viewports are never erased here; each is recorded with a flag
                                // that is true when it overlaps the limits, and the layout model
                                // uses it for ValidViewports.
                                if (obj is Viewport)
                                {
                                    var vp = new ViewportModel(obj as Viewport, !isOutviewportObject);
                                    result.AddViewport(vp);
                                }
                                else if (isOutviewportObject)
                                {
                                    // Other objects lying outside the limits are erased, and they
                                    // do not appear in the copies made below.
                                    obj.UpgradeOpen();
                                    obj.Erase();
                                    obj.DowngradeOpen();
                                }
                            }
                        }
                    }
                    trans.Commit();
                    sw.Stop();
                    this.ShowElapsedTime("get viewports", sw);
                }

                // Maps each new layout name to its id so the next transaction can open the copies.
                Dictionary<string, ObjectId> newLayoutIDs = new();

                try
                {
                    sw.Restart();
                    // LayoutManager.Current works on the working database, so this database is
                    // made current for the layout calls and reset to null in the finally block
                    // even if one of them throws.
                    HostApplicationServices.WorkingDatabase = database;

                    // レイアウトを削除
                    foreach (string name in layoutNames)
                    {
                        // The target layout is kept because it is the source for the copies made
                        // next.
                        if (name.Equals(layoutName))
                        {
                            continue;
                        }

                        LayoutManager.Current.DeleteLayout(name);
                    }

                    // 有効なビューポート数だけレイアウトを複製
                    foreach (ViewportModel vp in result.ValidViewports)
                    {
                        // Each copy is named from the layout and the viewport number, for example
                        // "A1" with viewport 3 becomes "A1_3". The original is deleted only after
                        // all copies exist, since it is their source.
                        string newLayoutName = $"{layoutName}_{vp.Number}";
                        LayoutManager.Current.CopyLayout(layoutName, newLayoutName);
                        vp.SetWorkLayoutName(newLayoutName);

                        // カスタムプロパティの読み込み先レイアウトはカスタムプロパティが設定されているビューポート('-'は除く)を持っているレイアウトにしておく(1.1.8追加)
                        if (vp.Number == 1)
                        {
                            // The copy made for viewport number 1 is marked as the main layout in
                            // the viewport model.
                            vp.SetMainLayoutName(newLayoutName);
                        }
                    }

                    // 元のレイアウトを削除
                    LayoutManager.Current.DeleteLayout(layoutName);

                    // Ids are read after the original is deleted, so only the surviving copies are
                    // stored.
                    foreach (ViewportModel vp in result.ValidViewports)
                    {
                        var newId = LayoutManager.Current.GetLayoutId(vp.WorkLayoutName);
                        newLayoutIDs[vp.WorkLayoutName] = newId;
                    }
                    sw.Stop();
                    this.ShowElapsedTime("duplicate layouts", sw);
                }
                finally
                {
                    // Resetting to null means later code cannot rely on this database still being
                    // the working database.
                    HostApplicationServices.WorkingDatabase = null;
                }

                // Third pass: strip each copy down to the viewport it was made for.
                using (Transaction trans = database.TransactionManager.StartTransaction())
                {
                    sw.Restart();
                    BlockTable bt = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // 作ったレイアウトの一つにだけ焦点をあててビューポート外のオブジェクトを消していく
                    foreach (ViewportModel activeVP in result.ValidViewports)
                    {
                        // Each valid viewport has exactly one copy whose id was stored above under
                        // its work layout name.
                        ObjectId newLayoutID = newLayoutIDs[activeVP.WorkLayoutName];
                        Layout newLayout = trans.GetObject(newLayoutID, OpenMode.ForRead) as Layout;
                        foreach (ObjectId id in trans.GetObject(newLayout.BlockTableRecordId, OpenMode.ForWrite) as BlockTableRecord)
                        {
                            DBObject obj = trans.GetObject(id, OpenMode.ForWrite, false, true);
                            if (obj is Viewport)
                            {
                                Viewport vp = obj as Viewport;
                                // Viewport number 1, the paper-space viewport of the layout, stays
                                // in every copy; any other viewport not matching the copy's own
                                // number is erased.
                                if (vp.Number > 1)
                                {
                                    if (vp.Number != activeVP.Number)
                                    {
                                        vp.Erase();
                                    }
                                }
                            }
                            else if (obj is Entity)
                            {
                                // Non-viewport entities stay only in the copy for viewport 1. With
                                // valid viewports 1, 2 and 3, "A_1" keeps its entities and loses
                                // viewports 2 and 3, while "A_2" keeps viewports 1 and 2 and loses
                                // viewport 3 and every other entity.
                                if (activeVP.Number != 1)
                                {
                                    // 1以外のビューポートなら、ピッタリ重なっているその他のオブジェクトを消す
                                    obj.Erase();
                                }
                            }
                        }
                    }

                    trans.Commit();
                    sw.Stop();
                    this.ShowElapsedTime("remove entities", sw);
                }

                // The explode phase runs only when the layout model reports viewports.
                if (result.HasViewports)
                {
                    sw.Restart();

                    // Counts model-space entities by runtime type name; the counts are only
                    // printed to the console.
                    Dictionary<string, int> countMap = new();

                    using (Transaction trans = database.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        foreach (ObjectId btrID in bt)
                        {
                            // Block records whose names start with "*" are skipped, which covers
                            // model space and the layout blocks; model space is handled separately
                            // below.
                            BlockTableRecord btr = trans.GetObject(btrID, OpenMode.ForWrite) as BlockTableRecord;
                            if (btr == null)
                            {
                                continue;
                            }

                            // *Model_spaceにあるエンティティは前段でボロクソに分解されてしまっているため分解処理をしても意味がない
                            if (btr.Name.StartsWith("*"))
                            {
                                continue;
                            }

                            foreach (ObjectId entID in btr)
                            {
                                DBObject obj = trans.GetObject(entID, OpenMode.ForRead, false, true);
                                if (obj == null)
                                {
                                    continue;
                                }

                                // Block references are left alone in named blocks; only
                                // dimensions, multileaders and leaders are exploded.
                                if (obj is Entity && !(obj is BlockReference))
                                {
                                    Entity entity = obj as Entity;

                                    // Any failure while exploding one entity is logged and the
                                    // loop moves on; the finally block downgrades the entity even
                                    // after an exception.
                                    if (entity is Dimension || entity is MLeader || entity is Leader)
                                    {
                                        using (DBObjectCollection entities = new())
                                        {
                                            try
                                            {
                                                entity.UpgradeOpen();
                                                ExplodeEntities(btr, trans, entity);
                                            }
                                            catch (System.Exception err)
                                            {
                                                Trace.WriteLine(err.Message + "\r\n" + err.StackTrace);
                                            }
                                            finally
                                            {
                                                entity.DowngradeOpen();
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // モデル空間の寸法・引出線を分解する
                        var mspaceID = bt[BlockTableRecord.ModelSpace];
                        // Model space is opened for write because exploded pieces are appended to
                        // it.
                        BlockTableRecord mspaceBtr = trans.GetObject(mspaceID, OpenMode.ForWrite) as BlockTableRecord;
                        foreach (ObjectId entID in mspaceBtr)
                        {
                            if (entID == mspaceID)
                            {
                                continue;
                            }

                            DBObject obj = trans.GetObject(entID, OpenMode.ForRead, false, true);
                            if (obj == null || !(obj is Entity))
                            {
                                continue;
                            }

                            // Every entity is counted, including those that are not exploded
                            // afterwards.
                            string typeName = obj.GetType().Name;
                            if (!countMap.ContainsKey(typeName))
                            {
                                countMap[typeName] = 1;
                            }
                            else
                            {
                                countMap[typeName] += 1;
                            }

                            Entity entity = obj as Entity;
                            // Block references pass this check but not the inner one, so they are
                            // only counted. Because of the break, a dimension or leader is
                            // exploded once, and only if ValidViewports yields at least one
                            // viewport.
                            if (entity is Dimension || entity is MLeader || entity is Leader || entity is BlockReference)
                            {
                                foreach (ViewportModel vp in result.ValidViewports)
                                {
                                    if (entity is Dimension || entity is MLeader || entity is Leader)
                                    {
                                        try
                                        {
                                            entity.UpgradeOpen();
                                            ExplodeEntities(mspaceBtr, trans, entity);
                                        }
                                        catch (System.Exception err)
                                        {
                                            Trace.WriteLine(err.Message + "\r\n" + err.StackTrace);
                                        }
                                        finally
                                        {
                                            entity.DowngradeOpen();
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        trans.Commit();
                    }

                    sw.Stop();
                    this.ShowElapsedTime("explode entities", sw);

                    // Prints one line per entity type counted in model space.
                    foreach (KeyValuePair<string, int> kv in countMap)
                    {
                        Console.WriteLine($"        {kv.Key} ... {kv.Value}");
                    }
                }
            }
            catch (System.Exception err)
            {
                // Any exception in the phases above is logged and swallowed, so the caller
                // receives the result as it stood at that point.
                Trace.WriteLine(err.Message + "\r\n" + err.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Checks a rectangle from minX, minY to maxX, maxY against the entity's bounding box and
        /// returns false when the entity has no bounds. For example, bounds 0..10 on both axes and
        /// a rectangle spanning X 5 to 20 and Y -5 to 15: minX 5 lies within the X extent, the Y
        /// range spans the whole Y extent, so the result is true.
        /// </summary>
        private bool Intersects(Entity entity, double minX, double minY, double maxX, double maxY)
        {
            if (!entity.Bounds.HasValue)
            {
                return false;
            }

            var opM = entity.Bounds.Value;
            // aCrossed and bCrossed test whether one of the rectangle's edges on that axis falls
            // within the box; ccrossed and dcrossed test whether the rectangle spans the whole box
            // on that axis.
            bool aCrossed = minX.IsBetween(opM.MinPoint.X, opM.MaxPoint.X, false) || maxX.IsBetween(opM.MinPoint.X, opM.MaxPoint.X, false);
            bool bCrossed = minY.IsBetween(opM.MinPoint.Y, opM.MaxPoint.Y, false) || maxY.IsBetween(opM.MinPoint.Y, opM.MaxPoint.Y, false);
            bool ccrossed = minX.IsLessThan(opM.MinPoint.X) && maxX.IsGreaterThan(opM.MaxPoint.X);
            bool dcrossed = minY.IsLessThan(opM.MinPoint.Y) && maxY.IsGreaterThan(opM.MaxPoint.Y);

            // An X edge inside the box needs a Y edge inside or a full Y span. A full X span needs
            // a Y edge inside. A full span on both axes falls to false here, which is the case
            // Contains reports.
            if (aCrossed)
            {
                return bCrossed || dcrossed;
            }
            else if (ccrossed)
            {
                return bCrossed;
            }
            return false;
        }

        /// <summary>
        /// True only when the rectangle spans the entity's bounds on both axes, tested with the
        /// same comparisons as the span checks in Intersects; an entity without bounds returns
        /// false.
        /// </summary>
        private bool Contains(Entity entity, double minX, double minY, double maxX, double maxY)
        {
            if (!entity.Bounds.HasValue)
            {
                return false;
            }

            var opM = entity.Bounds.Value;
            bool ccrossed = minX.IsLessThan(opM.MinPoint.X) && maxX.IsGreaterThan(opM.MaxPoint.X);
            bool dcrossed = minY.IsLessThan(opM.MinPoint.Y) && maxY.IsGreaterThan(opM.MaxPoint.Y);
            return ccrossed && dcrossed;
        }

        /// <summary>
        /// Explodes one dimension or leader into the given block record and erases the source when
        /// willErase is true. Nested dimensions and leaders are exploded recursively with willErase
        /// false, so only the top-level source is erased.
        /// </summary>
        private void ExplodeEntities(BlockTableRecord btr, Transaction trans, Entity entity, bool willErase = true)
        {
            // The source's text style is captured so that text pieces from the explode keep the
            // style the source displayed; if it is null, the pieces keep their own style.
            ObjectId dimStyleID = ObjectId.Null;
            if (entity is Dimension)
            {
                dimStyleID = (entity as Dimension).TextStyleId;
            }
            else if (entity is MLeader)
            {
                dimStyleID = (entity as MLeader).TextStyleId;
            }
            else if (entity is Leader)
            {
                dimStyleID = (entity as Leader).TextStyleId;
            }

            using (DBObjectCollection entities = new DBObjectCollection())
            {
                try
                {
                    // If Explode throws, the error is logged and the method returns without
                    // appending pieces or erasing the source, so the original entity stays in the
                    // drawing.
                    entity.Explode(entities);
                }
                catch (System.Exception err)
                {
                    // 寸法線分解後に無効になるエンティティがあったことへの対応
                    System.Diagnostics.Trace.WriteLine(err.Message + ": " + entity.GetType().FullName);
                    return;
                }
                // An explode that yields nothing leaves the source untouched.
                if (entities.Count > 0)
                {
                    // Counts the visible entity pieces, including nested dimensions that are
                    // exploded further rather than appended; the source is erased only if this is
                    // above zero.
                    int addCount = 0;
                    foreach (DBObject item in entities)
                    {
                        // Non-entity pieces cannot be appended to a block record, so they are
                        // disposed and skipped.
                        if (!(item is Entity))
                        {
                            item.Dispose();
                            continue;
                        }

                        Entity ent = item as Entity;
                        // Invisible pieces are dropped and not counted.
                        if (!ent.Visible)
                        {
                            ent.Dispose();
                            continue;
                        }

                        addCount++;
                        // A piece set to ByBlock takes the source's color, linetype or lineweight,
                        // so it keeps the same look once it is appended directly to the block
                        // record instead of inheriting through the source.
                        if (ent.Color.ColorMethod == ColorMethod.ByBlock)
                        {
                            ent.Color = entity.Color;
                        }

                        if (ent.Linetype.Equals("BYBLOCK", StringComparison.OrdinalIgnoreCase))
                        {
                            ent.LinetypeId = entity.LinetypeId;
                        }

                        if (ent.LineWeight == LineWeight.ByBlock)
                        {
                            ent.LineWeight = entity.LineWeight;
                        }

                        // The nested object is not appended; its own exploded pieces are, and each
                        // of those takes the nested object's text style.
                        if (ent is Dimension || ent is Leader || ent is MLeader)
                        {
                            // 寸法の数値のテキストスタイルが分解後とずれていたため対応(1.7で追加)
                            this.ExplodeEntities(btr, trans, ent as Entity, false);
                        }
                        else if (ent is MText)
                        {
                            // MText and DBText pieces get the captured text style, if there is
                            // one, before they are appended.
                            var mtext = ent as MText;
                            if (!dimStyleID.IsNull)
                            {
                                mtext.TextStyleId = dimStyleID;
                            }
                            btr.AppendEntity(mtext);
                            trans.AddNewlyCreatedDBObject(mtext, true);
                        }
                        else if (ent is DBText)
                        {
                            var dbText = ent as DBText;
                            if (!dimStyleID.IsNull)
                            {
                                dbText.TextStyleId = dimStyleID;
                            }
                            btr.AppendEntity(dbText);
                            trans.AddNewlyCreatedDBObject(dbText, true);
                        }
                        else
                        {
                            // Any other piece is appended as it is, after the ByBlock properties
                            // above were applied.
                            btr.AppendEntity(ent);
                            trans.AddNewlyCreatedDBObject(ent, true);
                        }
                        ent.Dispose();
                    }

                    // The source is erased only when it was exploded at the top level and produced
                    // at least one visible piece, so a dimension with no visible parts keeps its
                    // original object.
                    if (willErase && addCount > 0)
                    {
                        entity.Erase();
                    }
                }
            }
        }
    }
}
