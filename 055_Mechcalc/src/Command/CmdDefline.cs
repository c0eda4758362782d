/*
 * Runs a beam deflection calculation and draws its results. The user picks a table block whose
 * linked region holds section values, and a beam line is drawn or an existing one reused. Support
 * conditions are then collected through a form until they pass validation, DefLine computes from
 * them, and graphs and a table are drawn. XData tying every drawn object back to the line is
 * written last. Setting the static LineHandle before the command runs switches it to edit mode,
 * and an undo mark lets a failed run be rolled back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using Mechcalc.Dwg;
using Mechcalc.Utility;
using Mechcalc.View;
using System.Windows.Forms;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = Mechcalc.Utility.Message;

namespace Mechcalc.Command
{
    public class CmdDefline : BaseCommand
    {
        /// <summary>
        /// When set before the command runs, the command edits the object with this handle instead
        /// of starting fresh. The outer finally resets it to null, so each run is new unless it is
        /// set again.
        /// </summary>
        public static Handle? LineHandle;

        [CommandMethod("Mechcalc", "Defline", CommandFlags.Modal)]
        public override void OnCommand()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            // CMDECHO is saved and set to 0 so the undo commands issued through Editor.Command run
            // without echo; the outer finally restores the saved value.
            object entcho = Application.GetSystemVariable("CMDECHO");
            Application.SetSystemVariable("CMDECHO", 0);

            try
            {
                // Sets an undo mark; if anything throws, "undo B" in the catch rolls the drawing
                // back to this point.
                doc.Editor.Command("undo", "M");

                Init();

                // 編集モードならllineのハンドル情報取得
                XDataDefline.Handles handles = null;
                Database db = doc.Database;
                // In edit mode OnEditMode also erases the polylines and donuts from the previous
                // run. It returns null for a dead handle, which makes the run behave as new.
                if (LineHandle is Handle handle)
                    handles = OnEditMode(db, handle);

                // 選択の図形
                XData.CalcValues calcVaues = SelectBlock(doc);
                // A cancelled selection ends the command before anything is drawn; the finally
                // blocks still restore CMDECHO and clear LineHandle.
                if (calcVaues == null) return;

                // 作図
                using (DrawDefline draw = new DrawDefline(doc, calcVaues))
                {
                    // The inner finally writes XData even when a later step returns early, such as
                    // a cancelled form, as long as a line exists.
                    try
                    {
                        // 新規の場合は線を描く
                        if (handles == null)
                        {
                            // 線を描く
                            if (!draw.CreateLine(out ObjectId lineId)) return;

                            // ハンドル情報を取得
                            if (lineId.IsValid) handles = OnEditMode(db, lineId.Handle);
                        }

                        // Starts false for a new line and becomes true only when stored form items
                        // already carry a material value.
                        bool isEdit = false;
                        // ハンドル情報から設定情報を反映
                        if (handles != null)
                        {
                            draw.ApplyHandles(handles);
                            if (handles.FormItems != null)
                            {
                                draw.Data = handles.FormItems;
                                isEdit = !handles.FormItems.Material.IsAllNull();
                            }
                        }

                        // 入力画面
                        while (true)
                        {
                            // The form is reopened until Siji.Check accepts the support list.
                            // Cancel exits, but the inner finally still writes XData for the line.
                            using (FormHari form = new FormHari(draw))
                            {
                                form.IsEdit = isEdit;
                                form.FormItems = draw.Data;
                                if (form.ShowDialog() != DialogResult.OK) return;
                            }
                            // 支持条件入力にエラーがないかチェック
                            if (Siji.Check(draw.SijiList)) break;
                            // After a failed check the form reopens in edit mode, showing the
                            // entries already in draw.Data.
                            isEdit = true;
                        }

                        // 計算
                        List<Siji> sijiList = Siji.ToInputData(draw.SijiList, draw.LineLen);
                        // A split count of 0 is passed when automatic splitting is on; otherwise
                        // the user's count is used.
                        int splitCount = (draw.Data.IsAutoSplit) ? 0 : draw.Data.SplitCount;
                        // Multiplies the material's E by Ieff and divides by 1E6; for example, E
                        // "2" with Ieff 3000000 gives 6. A non-numeric E makes double.Parse throw,
                        // which the outer catch turns into an undo and an error message.
                        double eIeff = double.Parse(draw.Data.Material.E) * calcVaues.Ieff.Value / 1E6;
                        DefLine calc = new DefLine(sijiList, splitCount, eIeff);
                        calc.Calc();

                        // 計算結果を描く
                        draw.SetResultToSiji();

                        // グラフ作成
                        if (!draw.CreateGraphs(calc)) return;

                        // 表作成
                        draw.CreateTable();
                    }
                    finally
                    {
                        // Runs on success and on every early return inside this block, so the line
                        // keeps its link data even when the graphs were not drawn.
                        AppendXData(doc, draw);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Rolls back to the mark set at the start, discarding everything this run drew.
                doc.Editor.Command("undo", "B");
                Message.Error(doc.Editor, ex);
            }
            finally
            {
                Application.SetSystemVariable("CMDECHO", entcho);
                LineHandle = null;
                Exit();
            }
        }

        /// <summary>
        /// 編集モードによる初期化
        /// </summary>
        /// <param name="db"></param>
        /// <param name="handle"></param>
        private XDataDefline.Handles OnEditMode(Database db, Handle handle)
        {
            // 線オブジェクト取得
            ObjectId lineId = db.GetObjectId(false, handle, 0);
            // A missing or erased object yields null, so the caller draws a new line.
            if (!lineId.IsValid || lineId.IsErased) return null;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                XDataDefline.Handles handles = new XDataDefline.Handles();
                using (DBObject obj = tr.GetObject(lineId, OpenMode.ForRead))
                {
                    // Deflineの線でなければ終了
                    if (XDataDefline.GetLineHandle(obj) == null)
                    {
                        // The object has no deflection XData, so only its handle is returned and
                        // nothing is erased; it is then adopted as the beam line.
                        handles.Line = handle;
                        return handles;
                    }

                    // 図形オブジェクトのハンドル
                    handles.GetGroup(obj);
                    // 設定情報
                    handles.GetForm(obj);
                }

                // 削除
                List<Handle> list = handles.PolylineItems;
                // Polyline and donut handles from the previous run are combined so both kinds are
                // erased before redrawing.
                list.AddRange(handles.DonutItems);
                list.ForEach(a =>
                {
                    // A handle value of 0 marks an empty slot and is skipped.
                    if (a.Value == 0) return;
                    ObjectId objId = db.GetObjectId(false, a, 0);
                    if (!objId.IsValid || objId.IsErased) return;
                    // Objects that are not entities give null here and are passed over by the
                    // null-conditional Erase.
                    using (Entity entity = tr.GetObject(objId, OpenMode.ForWrite) as Entity)
                    {
                        entity?.Erase();
                    }
                });
                tr.Commit();
                return handles;
            }
        }

        /// <summary>
        /// 図形選択
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private XData.CalcValues SelectBlock(Document doc)
        {
            // Prompts repeatedly until a block with readable section values is picked; cancelling
            // the prompt returns null.
            while (true)
            {
                PromptEntityResult result = doc.Editor.GetEntity("\n断面 2 次モーメントのブロック(表)を選択");
                if (result.Status != PromptStatus.OK) return null;

                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                using (Entity entity = (Entity)tr.GetObject(result.ObjectId, OpenMode.ForRead))
                {
                    ObjectId regionId = GetRegionId(db, entity);
                    if (regionId.IsValid)
                    {
                        using (Region region = (Region)tr.GetObject(regionId, OpenMode.ForRead))
                        {
                            XData.CalcValues calcValues = new XData.CalcValues();
                            // If the region's buffer cannot be read, control falls through to the
                            // invalid-object message and the user is prompted again.
                            if (calcValues.GetBuffer(region))
                            {
                                return calcValues;
                            }
                        }
                    }

                    doc.Editor.WriteMessage("\n無効なオブジェクトが選択されました。");
                };
            }
        }

        /// <summary>
        /// ブロックから Region の ObjectId を取得
        /// </summary>
        /// <param name="db"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        private ObjectId GetRegionId(Database db, Entity entity)
        {
            // Only block references can carry the region link; any other entity gives
            // ObjectId.Null, which SelectBlock reports as invalid.
            if (!(entity is BlockReference blk)) return ObjectId.Null;
            Handle? handle = XData.GetRegionHandle(blk);
            return (handle == null) ? ObjectId.Null : db.GetObjectId(false, (Handle)handle, 0);
        }

        /// <summary>
        /// XData書き込み
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="draw"></param>
        private void AppendXData(Document doc, DrawDefline draw)
        {
            // With no valid line, for example after line creation failed, nothing is written.
            if (!draw.LineId.IsValid) return;
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // 線オブジェクト
                using (DBObject obj = tr.GetObject(draw.LineId, OpenMode.ForWrite))
                using (ResultBuffer rb = new ResultBuffer())
                {
                    // The line's own XData holds its handle, the handles of the drawn group, the
                    // form settings and the values, replacing what the line had before.
                    XDataDefline.AppendDeflineLine(rb, draw.LineId);
                    XDataDefline.Handles handles = new XDataDefline.Handles(draw);
                    XDataDefline.AppendDeflineGroup(rb, handles);
                    XDataDefline.AppendDeflineForm(rb, draw.Data);
                    XDataDefline.AppendDeflineValue(rb);
                    obj.XData = rb;
                }

                // 図形ID
                List<ObjectId> ids = new List<ObjectId>();
                ids.Add(draw.LineId);
                // Collects the line, each support marker, each of the six graphs that was drawn
                // (skipping null ones) and the table block.
                ids.AddRange(draw.SijiList.Select(a => a.ObjId));
                if (draw.GraphMb != null) ids.AddRange(draw.GraphMb.ToIds());
                if (draw.GraphMb1 != null) ids.AddRange(draw.GraphMb1.ToIds());
                if (draw.GraphMb2 != null) ids.AddRange(draw.GraphMb2.ToIds());
                if (draw.GraphS != null) ids.AddRange(draw.GraphS.ToIds());
                if (draw.GraphS1 != null) ids.AddRange(draw.GraphS1.ToIds());
                if (draw.GraphS2 != null) ids.AddRange(draw.GraphS2.ToIds());
                ids.Add(draw.BlockId);

                // 図形にXData設定
                using (EntityCollection ec = new EntityCollection(ids, tr, OpenMode.ForWrite))
                using (ResultBuffer rb = new ResultBuffer())
                {
                    XDataDefline.AppendDeflineLine(rb, draw.LineId);
                    // Every collected entity receives the same buffer, which contains only the
                    // line handle.
                    ec.Entities.ForEach(a => a.XData = rb);
                }
                tr.Commit();
            }
        }
    }
}
