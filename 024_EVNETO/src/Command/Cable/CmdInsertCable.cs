/*
 * Places a cable symbol across existing wiring segments on a drawing page and puts a terminal
 * symbol at each point where a segment crosses it, numbering the terminals in order. OnCommand
 * chooses the terminal block file and gets a straight horizontal or vertical line from
 * GetCableLine. It puts the line's ends in a fixed order, inserts the cable block, then uses
 * GetSymbolPotisions to find where perpendicular segment lines cross the cable. Inside one
 * transaction it copies the cable's TERMINALBLOCKNO and TERMINAL attribute values into each
 * terminal, advances the terminal number, and records terminal and segment handles on the cable
 * symbol. The static ShowFormEditAttributes overloads run the attribute dialog for cable and
 * device symbols and write back only what changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Number;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Reactor;
using Misc = EVNETO.Common.Utility.Misc;

namespace EVNETO.Command.Cable
{
    /// <summary>
    /// ケーブル配置コマンドです。
    /// </summary>
    public class CmdInsertCable : PageCommand
    {
        /// <summary>
        /// コマンドメソッドです。
        /// </summary>
        [CommandMethod("EVNETO", "InsertCable", CommandFlags.UsePickSet)]
        public override void OnCommand()
        {
            // The active document is used for every prompt and transaction below; Init must
            // succeed before _pageInfo is read.
            Itjp.Ijcad.ApplicationServices.Document doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // EVNETO.Common.Page.PageCommand初期化
            if (!this.Init())
            {
                return;
            }

            string seledtedFile = null;

            using (FormSelectBlock dlg = new FormSelectBlock())
            {
                bool isValidExt = dlg.IsValidPath(_pageInfo.StyleType.CableExternal);
                bool isValidInt = dlg.IsValidPath(_pageInfo.StyleType.CableInternal);

                // When exactly one of the external and internal terminal paths is valid, that path
                // is used without asking. When both or neither are valid, the dialog gets both
                // paths and the user's pick is taken. Cancelling ends the command.
                if (isValidExt && !isValidInt)
                {
                    seledtedFile = _pageInfo.StyleType.CableExternal;
                }
                else if (!isValidExt && isValidInt)
                {
                    seledtedFile = _pageInfo.StyleType.CableInternal;
                }
                else
                {
                    dlg.ExternalFile = _pageInfo.StyleType.CableExternal;
                    dlg.InternalFile = _pageInfo.StyleType.CableInternal;

                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    seledtedFile = dlg.SelectedFile;
                }
            }

            // Created before the try so the finally block disposes it on every exit from the try,
            // including the early returns inside it. Returns above this point leave without
            // calling Exit.
            var resetter = new Common.Utility.UCSReseter(doc.Editor);

            try
            {
                // ページ識別用ID
                long pageNodeId = ProjectUtility.GetPageNodeId(doc.Database);
                // A negative id means the drawing is not a recognised page, so nothing is placed.
                if (pageNodeId < 0)
                {
                    return;
                }

                Line cableLine = GetCableLine(doc);
                if (cableLine == null)
                {
                    return;
                }

                bool isCableHorizontal = false;

                // 斜めのケーブルは配置不可
                if (MathUtility.IsOblique(cableLine.EndPoint - cableLine.StartPoint))
                {
                    doc.Editor.WriteMessage("\n斜めのケーブルは配置できません。");
                    return;
                }

                // The ends are reordered so a horizontal cable runs left to right and a vertical
                // one top to bottom. For example, a vertical pick from (0,0) to (0,50) is swapped
                // to start at (0,50). This is the same order in which GetSymbolPotisions sorts the
                // crossings.
                Point3d startPoint = cableLine.StartPoint;
                Point3d endPoint = cableLine.EndPoint;

                if (MathUtility.IsHorizontal(cableLine.EndPoint - cableLine.StartPoint))
                {
                    if (cableLine.StartPoint.X > cableLine.EndPoint.X)
                    {
                        Misc.Swap(ref startPoint, ref endPoint);
                    }

                    isCableHorizontal = true;
                }
                else
                {
                    if (cableLine.StartPoint.Y < cableLine.EndPoint.Y)
                    {
                        Misc.Swap(ref startPoint, ref endPoint);
                    }
                }

                // The line's own points are rewritten so that the insert direction and the later
                // side tests against cableLine.StartPoint use the reordered start.
                cableLine.StartPoint = new Itjp.Ijcad.Geometry.Point3d(startPoint.X, startPoint.Y, startPoint.Z);
                cableLine.EndPoint = new Itjp.Ijcad.Geometry.Point3d(endPoint.X, endPoint.Y, endPoint.Z);

                // ケーブルシンボル挿入
                var cableSymbol = new CableSymbolInsertExecutor(_pageInfo, true, cableLine.StartPoint, cableLine.EndPoint - cableLine.StartPoint)
                    .DoInsert(doc, doc.Editor, GetCableBlockReferencePath(), null);

                // The cable block from Cable.dwg is inserted at the reordered start, with the
                // start-to-end vector as its direction. If that insert fails, the command stops
                // before any terminal is placed.
                CableSymbol symbol = null;
                if (cableSymbol.IsOk)
                {
                    symbol = new CableSymbol(cableSymbol.InsertedSymbolHandle, pageNodeId);
                }
                else
                {
                    return;
                }

                // ケーブル線上の端子の位置を取得
                var symbolPotisions = GetSymbolPotisions(doc, cableLine, pageNodeId);
                // Null comes back only when the search throws. An empty sequence means no
                // crossings; the loop below then places nothing, and the cable symbol is still
                // saved and committed.
                if (symbolPotisions == null)
                {
                    return;
                }

                using (var tran = doc.TransactionManager.StartTransaction())
                {
                    // The cable symbol must be loaded in this transaction before its attributes
                    // can be read.
                    symbol.AppLoad(tran, doc.Database);

                    // Each value defaults to empty when the cable block lacks that attribute; only
                    // the first matching attribute is used.
                    string terminalblockNoNext = "";
                    var attTerminalBlockNo = symbol.GetAttribute(tran, doc.Database, "TERMINALBLOCKNO");
                    if (attTerminalBlockNo.Count() > 0)
                    {
                        terminalblockNoNext = attTerminalBlockNo.ElementAt(0).TextString;
                    }

                    string terminalNoNext = "";
                    var attTerminalNo = symbol.GetAttribute(tran, doc.Database, "TERMINAL");
                    if (attTerminalNo.Count() > 0)
                    {
                        terminalNoNext = attTerminalNo.ElementAt(0).TextString;
                    }

                    _pageInfo.Id.GetParentProjectId().GetObject();

                    // シンボルを配置
                    GetBlockExt(seledtedFile);

                    var moveInsertPts = symbolPotisions;

                    Vector3d moveVector;
                    moveVector = new Vector3d();

                    // Crossings are visited in sorted order, so terminal numbers increase from
                    // left to right or from top to bottom.
                    foreach (var pt in moveInsertPts)
                    {

                        var insertpt = new Itjp.Ijcad.Geometry.Point3d(pt.X + moveVector.X, pt.Y + moveVector.Y, pt.Z + moveVector.Z);
                        // Each terminal is inserted with no direction vector. The result's
                        // ModifiedSegments lists the segments touched by the insert, and these are
                        // used below to link segments to the cable.
                        var symRes = new CableSymbolInsertExecutor(_pageInfo, false, insertpt, null)
                            .DoInsert(doc, doc.Editor, seledtedFile, null);

                        if (symRes.IsOk)
                        {
                            var terminalSymbol = new PageSymbol(symRes.InsertedSymbolHandle, pageNodeId);
                            terminalSymbol.AppLoad(tran, doc.Database);
                            // 属性値の設定
                            var attTAG = terminalSymbol.GetAttribute(tran, doc.Database, "TAG");
                            // TAG receives the cable's terminal block number and is hidden.
                            if (attTAG.Count() > 0)
                            {
                                attTAG.First().UpgradeOpen();
                                attTAG.First().TextString = terminalblockNoNext;
                                attTAG.First().Invisible = true;
                            }

                            // 属性値の設定
                            var attTERMINAL01 = terminalSymbol.GetAttribute(tran, doc.Database, "TERMINAL01");
                            if (attTERMINAL01.Count() > 0)
                            {
                                attTERMINAL01.First().UpgradeOpen();
                                attTERMINAL01.First().TextString = terminalNoNext;
                                attTERMINAL01.First().Invisible = true;

                                // After the current number is written, it is advanced for the next
                                // crossing. If it is blank or does not parse as a decorated
                                // number, every later terminal gets the same value.
                                if (!string.IsNullOrWhiteSpace(terminalNoNext))
                                {
                                    var numberCounter = DecoratedNumberCounter.Parse(terminalNoNext);
                                    if (numberCounter != null)
                                    {
                                        terminalNoNext = numberCounter.GetNext(true);
                                    }
                                }
                            }

                            // Each saved terminal's handle is added to the cable symbol, which is
                            // saved once after the loop.
                            terminalSymbol.AppSave(tran, doc.Database);
                            symbol.TerminalHandles.Add(terminalSymbol.Handle);

                            // シンボルと回線を参照付け
                            foreach (Segment segment in symRes.ModifiedSegments)
                            {
                                Point3d point1 = segment.GetFromPoint();
                                Point3d point2 = segment.GetToPoint();

                                // Only segments lying wholly on one side of the cable are linked:
                                // below it for a horizontal cable, to its right for a vertical
                                // one. For a horizontal cable at Y=100, a piece from (10,80) to
                                // (10,40) is linked, while one from (10,150) to (10,100) is not,
                                // because both ends must have Y strictly less than 100.
                                if (isCableHorizontal)
                                {
                                    // ケーブルが水平の場合
                                    if (point1.Y < cableLine.StartPoint.Y && point2.Y < cableLine.StartPoint.Y)
                                    {
                                        symbol.SegmentHandles.Add(segment.Handle);
                                    }
                                }
                                else
                                {
                                    // ケーブルが水平以外の場合
                                    if (point1.X > cableLine.StartPoint.X && point2.X > cableLine.StartPoint.X)
                                    {
                                        symbol.SegmentHandles.Add(segment.Handle);
                                    }
                                }
                            }

                            continue;
                        }
                        else
                        {
                            // A failed terminal insert deletes the cable symbol and ends the loop.
                            // Terminals placed earlier are not removed here, and the save and
                            // commit after the loop still run.
                            symbol.Delete();
                            break;
                        }
                    }

                    // Persists the collected terminal and segment handles before the transaction
                    // commits.
                    symbol.AppSave(tran, doc.Database);
                    tran.Commit();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and shown to the user; the finally block still runs
                // afterwards.
                SystemManager.Instance.LOGGER.Fatal("ケーブル配置", ex);
                Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "ケーブル配置", ex.Message);
                return;
            }
            finally
            {
                // Restores the UCS captured at the start, then ends the page command.
                resetter.Dispose();

                Exit();
            }

            return;
        }

        /// <summary>
        /// Returns the combined geometric extents of a block drawing's entities, skipping attribute
        /// definitions, DBText and MText, so the box covers only graphics. An empty or missing
        /// path, or a drawing that holds only text, gives a default Extents3d.
        /// </summary>
        private Extents3d GetBlockExt(String blockFilePath)
        {
            Extents3d ext = new Extents3d();

            if (string.IsNullOrEmpty(blockFilePath) || !File.Exists(blockFilePath))
            {
                return ext;
            }

            using (var dwgEditor = new DWGFileEditor(blockFilePath))
            {
                dwgEditor.Open(false);

                // The first counted entity seeds the extents, so the default box from the
                // constructor never enters the union.
                bool isFirstExisted = false;
                var blockTableRecordId = DwgInfoUtils.GetBlockTableRecordId(dwgEditor.Db, null, false);
                using (var transaction = dwgEditor.StartTransaction())
                {
                    var blockTableRecord = transaction.GetObject(blockTableRecordId, OpenMode.ForRead) as BlockTableRecord;

                    foreach (var id in blockTableRecord)
                    {
                        if (DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition)) ||
                            DwgInfoUtils.IsObjectClass(id, typeof(DBText)) ||
                            DwgInfoUtils.IsObjectClass(id, typeof(MText)))
                        {
                            continue;
                        }

                        Entity entity = transaction.GetObject(id, OpenMode.ForRead) as Entity;
                        if (isFirstExisted == false)
                        {
                            ext = entity.GeometricExtents;
                            isFirstExisted = true;
                        }
                        else
                        {
                            ext.AddExtents(entity.GeometricExtents);
                        }

                    }
                }
            }

            return ext;
        }



        /// <summary>
        /// ケーブル線を取得
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private Line GetCableLine(Document doc)
        {
            Line l = null;

            // Ortho mode is forced on while picking, so the second point lands horizontal or
            // vertical from the first. The user's setting is restored in finally whatever happens.
            bool orthomode = doc.Database.Orthomode;

            doc.Database.Orthomode = true;

            try
            {
                Point3d s = new Point3d();

                // ケーブル線の始点
                var startPointOp = new PromptPointOptions($"\n分割線の始点を指示:");
                startPointOp.AllowNone = true;
                // Object snap is bypassed for both picks. AllowNone lets the prompt accept Enter,
                // but any status other than OK, None included, makes the method return null.
                var startPoint = UsePickOrPromptSelector.GetPointWithoutObjectSnap(doc.Editor, startPointOp);
                if (startPoint.Status != PromptStatus.OK)
                {
                    return null;
                }
                s = startPoint.Value;

                // ケーブル線の終点を指示
                var e = new Point3d();
                var endPointOp = new PromptPointOptions($"\n分割線の終点を指示:");
                endPointOp.AllowNone = true;
                // The start point is used as the base point, giving a rubber-band line from it
                // while the end is picked.
                endPointOp.UseBasePoint = true;
                endPointOp.BasePoint = s;

                var endPoint = UsePickOrPromptSelector.GetPointWithoutObjectSnap(doc.Editor, endPointOp);
                if (endPoint.Status != PromptStatus.OK)
                {
                    return null;
                }
                e = endPoint.Value;

                l = new Line(s, e);

                // Two points closer than the global vector tolerance give no line, so picking the
                // same spot twice cancels.
                if (l.Length < Tolerance.Global.EqualVector)
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                // After an exception the error is shown, and the method returns whatever l holds
                // at that point.
                SystemManager.Instance.LOGGER.Fatal("ケーブル定義", ex);
                Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "ケーブル定義", ex.Message);
            }
            finally
            {
                doc.Database.Orthomode = orthomode;
            }

            return l;
        }

        /// <summary>
        /// ケーブル線上の端子の位置を取得
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="line"></param>
        /// <param name="pageNodeId"></param>
        /// <returns></returns>
        private IOrderedEnumerable<Point3d> GetSymbolPotisions(Document doc, Line line, long pageNodeId)
        {
            // Collects the points where perpendicular segment lines cross the cable line and
            // returns them in placement order.
            IOrderedEnumerable<Point3d> points = null;

            try
            {
                if (line == null)
                {
                    return null;
                }

                // Segment object ids come from the page's reactor, and each is loaded as a Segment
                // to test its orientation.
                ObjectId[] segObjs = EVNETOPageObjectManager.Instance.GetReactor(doc).GetSegments(true).ToArray();

                List<Point3d> pts = new List<Point3d>();

                using (var tran = doc.TransactionManager.StartTransaction())
                {
                    // OnCommand rejects oblique cables, so here "not horizontal" means vertical.
                    bool isCableHorizontal = MathUtility.IsHorizontal(line.EndPoint - line.StartPoint);

                    foreach (var i in segObjs)
                    {
                        // 回線情報を取得
                        var segment = new Segment(i, pageNodeId);
                        if (segment.AppLoad(tran, doc.Database))
                        {
                            bool isSegHorizontal = segment.IsHorizontal();

                            // Only segments perpendicular to the cable can cross it at a single
                            // point, so parallel ones are skipped. Only segments stored as Line
                            // entities are intersected.
                            if ((isCableHorizontal && !isSegHorizontal) ||
                                (!isCableHorizontal && isSegHorizontal))
                            {
                                if (tran.GetObject(i, OpenMode.ForRead) is Line l)
                                {
                                    Point3dCollection ptCollection = new Point3dCollection();

                                    // OnBothOperands keeps only points lying within both finite
                                    // lines. Only the first point is kept, so each segment
                                    // contributes at most one crossing.
                                    l.IntersectWith(line, Intersect.OnBothOperands, ptCollection, System.IntPtr.Zero, System.IntPtr.Zero);

                                    if (ptCollection.Count > 0)
                                    {
                                        pts.Add(ptCollection[0]);
                                    }
                                }
                            }
                        }
                    }
                }

                // Sorts by X ascending, then by Y descending. A horizontal cable's crossings share
                // one Y, so they run left to right. A vertical cable's crossings share one X, so
                // (10,20) comes before (10,5), giving top to bottom. The ordering is deferred
                // until the caller enumerates the result.
                points = pts.OrderBy(p => p.X).ThenBy(p => (p.Y * -1));
            }
            catch (System.Exception ex)
            {
                // If an exception occurs, points stays null and the caller aborts.
                SystemManager.Instance.LOGGER.Fatal("ケーブル定義", ex);
                Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "ケーブル定義", ex.Message);
            }

            return points;
        }


        /// <summary>
        /// ケーブルブロック参照ファイルパスを取得
        /// </summary>
        /// <returns>ケーブルブロック参照ファイルパス</returns>
        public static string GetCableBlockReferencePath()
        {
            // The path is built under the application directory and is returned whether or not the
            // file exists.
            return System.IO.Path.Combine(SystemManager.Instance.AppDir, "Template", "DWG", "Cable.dwg");
        }

        /// <summary>
        /// 属性情報設定ダイアログを表示
        /// </summary>
        /// <param name="symbol">対象シンボル</param>
        /// <returns>編集結果情報</returns>
        public static SymbolEditTool.SymbolEditStatus ShowFormEditAttributes(Transaction tran, Database db, CableSymbol symbol)
        {
            // Runs the cable attribute dialog and writes the results within the caller's
            // transaction. CABLECOLOR is removed from the list passed to the dialog. It is then
            // added back, hidden, to the set of changes, so whenever the symbol has it, it is
            // rewritten on every confirmed edit.
            IList<AttributeField> attributeFields = symbol.GetAllAttributeFields(tran, db);

            string maker = attributeFields.Where(i => i.Tag == "MAKER").Select(i => i.TextString).FirstOrDefault();
            string catalogNo = attributeFields.Where(i => i.Tag == "CATALOGNO").Select(i => i.TextString).FirstOrDefault();

            AttributeField cableColorField = attributeFields.Where(i => i.Tag == "CABLECOLOR").FirstOrDefault();
            attributeFields.Remove(cableColorField);

            CatalogItemAttribute catalogItemAttribute = CatalogItemAttribute.FromString(symbol.Option);

            FormEditCableSymbol dlg = new FormEditCableSymbol(attributeFields, catalogItemAttribute);

            // The primary flag is read from the symbol's record and written back only when the
            // dialog returns OK.
            dlg.IsPrimary = symbol.Record.IsPrimary;

            // 属性情報設定ダイアログ表示
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                SystemManager.Instance.LOGGER.Info("属性値編集キャンセル、処理中断");
                return SymbolEditTool.SymbolEditStatus.Canceled;
            }

            // 編集した属性情報を保存
            symbol.Record.IsPrimary = dlg.IsPrimary;

            // A null Options from the dialog keeps the catalog data parsed from symbol.Option.
            if (dlg.Options != null)
            {
                catalogItemAttribute = dlg.Options;
            }

            // 属性情報の設定値を変えた場合のみ適用
            IDictionary<string, AttributeField> modifiedAttrFields = dlg.GetModifiedDataItems();

            if (cableColorField != null)
            {
                cableColorField.IsDisplay = false;
                modifiedAttrFields.Add(cableColorField.Tag, cableColorField);
            }

            SystemManager.Instance.LOGGER.InfoFormat("属性値編集 : 件数={0}", modifiedAttrFields.Count);

            // Option and the fields are rewritten only when something changed: a modified field,
            // which includes CABLECOLOR when present, or a catalog string that differs from the
            // stored Option. AppSave runs on every confirmed edit either way.
            if (0 < modifiedAttrFields.Count || (catalogItemAttribute != null && symbol.Option != catalogItemAttribute.ToString()))
            {
                symbol.Option = catalogItemAttribute != null ? catalogItemAttribute.ToString() : null;
                symbol.SetAttributeFields(tran, db, modifiedAttrFields);
            }

            symbol.AppSave(tran, db);

            return SymbolEditTool.SymbolEditStatus.OK;
        }

        /// <summary>
        /// 属性情報設定ダイアログを表示
        /// </summary>
        /// <param name="symbol">対象シンボル</param>
        /// <returns>編集結果情報</returns>
        public static SymbolEditTool.SymbolEditStatus ShowFormEditAttributes(Transaction tran, Database db, DeviceSymbol symbol)
        {
            // Follows the same flow for a device symbol, but the dialog hides the primary check
            // and the catalog link and disables value editing. Neither symbol.Option nor any
            // primary flag is written back.
            IList<AttributeField> attributeFields = symbol.GetAllAttributeFields(tran, db);

            string maker = attributeFields.Where(i => i.Tag == "MAKER").Select(i => i.TextString).FirstOrDefault();
            string catalogNo = attributeFields.Where(i => i.Tag == "CATALOGNO").Select(i => i.TextString).FirstOrDefault();

            AttributeField cableColorField = attributeFields.Where(i => i.Tag == "CABLECOLOR").FirstOrDefault();
            attributeFields.Remove(cableColorField);

            CatalogItemAttribute catalogItemAttribute = CatalogItemAttribute.FromString(symbol.Option);

            FormEditCableSymbol dlg = new FormEditCableSymbol(attributeFields, catalogItemAttribute);

            dlg.ShowPrimaryCheck = false;
            dlg.CanEditValue = false;
            dlg.ShowCatalogLink = false;

            // 属性情報設定ダイアログ表示
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                SystemManager.Instance.LOGGER.Info("属性値編集キャンセル、処理中断");
                return SymbolEditTool.SymbolEditStatus.Canceled;
            }

            // 属性情報の設定値を変えた場合のみ適用
            IDictionary<string, AttributeField> modifiedAttrFields = dlg.GetModifiedDataItems();

            if (cableColorField != null)
            {
                cableColorField.IsDisplay = false;
                modifiedAttrFields.Add(cableColorField.Tag, cableColorField);
            }

            SystemManager.Instance.LOGGER.InfoFormat("属性値編集 : 件数={0}", modifiedAttrFields.Count);

            // Only the field set is applied, passing the extra false argument; the catalog string
            // is left as it was.
            if (0 < modifiedAttrFields.Count)
            {
                symbol.SetAttributeFields(tran, db, modifiedAttrFields, false);
            }

            symbol.AppSave(tran, db);

            return SymbolEditTool.SymbolEditStatus.OK;
        }

    }
}
