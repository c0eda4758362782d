/*
 * Computes section properties for a closed boundary the user marks with an interior point, then
 * draws the principal axes, preview markers and a result table. Locked layers are unlocked first
 * and relocked at the end, and required layers are created through a native export. In edit mode,
 * set by the static RegionHandle, the stored region is reused, its old arrows are erased and its
 * table is updated rather than recreated. The region is confirmed with a hatched preview, then
 * exploded into entities for Calculate. The instance fields _regionId, _blockId and unlocked carry
 * state between the helpers. If the run does not finish, the region and any new table are erased.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Mechcalc.Dwg;
using Mechcalc.Utility;
using Exception = Itjp.Ijcad.Runtime.Exception;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = Mechcalc.Utility.Message;

namespace Mechcalc.Command
{
    public class CmdInertia : BaseCommand
    {
        /// <summary>
        /// The region being worked on. It is set by edit mode or by the confirmed selection and is
        /// used by AppendXData and EraseRegion.
        /// </summary>
        private ObjectId _regionId;
        /// <summary>
        /// The existing table block in edit mode; it is cleared once the table has been updated so
        /// a later failure does not erase it.
        /// </summary>
        private ObjectId _blockId;
        /// <summary>
        /// When set before the command runs, it names a region to edit; the finally block resets it
        /// to null.
        /// </summary>
        public static Handle? RegionHandle;
        /// <summary>
        /// Only the layers this run unlocked, so lockLayers relocks exactly those and no others.
        /// </summary>
        private ObjectIdCollection unlocked;

        /// <summary>
        /// Native entry point exported from CalcSettings.grx and called with the cdecl convention.
        /// </summary>
        [DllImport("CalcSettings.grx", EntryPoint = "GrxCreateLayers", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CreateLayers();

        [CommandMethod("Mechcalc", "Inertia", CommandFlags.Modal)]
        public override void OnCommand()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;

            bool isDrawn = false;

            try
            {
                // 初期化
                Init();
                // Every layer that is locked at this point is unlocked and recorded for relocking
                // in the finally block.
                unlockLayers(doc);
                // Cleared so ids left from an earlier call cannot trigger edit-mode behaviour in
                // this run.
                _regionId = ObjectId.Null;
                _blockId = ObjectId.Null;
                CreateLayers();

                // 編集モードならハンドル取得
                Database db = doc.Database;
                if (RegionHandle is Handle handle)
                    OnEditMode(db, handle);

                // 領域の指定
                List<EntityEx> entities;
                Extents3d extents;
                // A cancel, or an explode that yields no entities, ends the run; isDrawn stays
                // false, so the finally block erases the region.
                if (!CreateRegion(doc, out entities, out extents)) return;
                if (entities.Count == 0) return;

                // 計算処理
                Calculate calc = new Calculate(entities) { Ofs = Extents3dEx.CenterPoint(extents).GetAsVector() };
                calc.CalcInertia();

                // 計算結果
                string result = string.Format("\n中心軌跡の座標 (ユーザ座標系):\nX 座標: {0}      Y 座標: {1}\nX方向、Y方向に沿ったモーメント\nIx：{2}　Iy：{3}\n主軸に沿ったモーメント:\nI1: {4}   I2: {5}\n主モーメント (I1) の軸角度:    {6}", new ValueEx(calc.Center.X, Enum.ValueCategory.Center), new ValueEx(calc.Center.Y, Enum.ValueCategory.Center), calc.Ix, calc.Iy, calc.I1, calc.I2, calc.Get1OXAngle());
                doc.Editor.WriteMessage(result);

                // 作図開始
                DrawInertia draw = new DrawInertia(doc, calc);

                // 主軸
                double radius = Extents3dEx.Diagonal(extents) * 1.5;
                draw.CreateMainShaft(radius);

                // 処理途中経過
                double scF = radius * 0.4;
                double scS = radius * 0.3;
                // If the preview step returns false the run stops, and the undrawn region is
                // erased in the finally block.
                if (!draw.PreviewF(scF, scS)) return;

                // 結果表示
                if (calc.Sc != null)
                {
                    string info = string.Format("\n荷重方向に対する有効断面 2 次モーメント: {0}\nたわみ の角度: {1}\n中立線と境界線間の最大距離:\n圧縮側: {2}       引張側: {3}", calc.If, calc.TawamiAngle, calc.Sc, calc.St);
                    doc.Editor.WriteMessage(info);
                    calc.DebugLog();
                }

                // ブロック生成
                if (_blockId.IsValid)
                {
                    // 編集モード
                    draw.UpdateTable(_blockId);
                    // Cleared so that if AppendXData later fails, EraseRegion erases only the
                    // region and not the existing table.
                    _blockId = ObjectId.Null;
                }
                // 新規作成
                else if (!draw.CreateTable()) return;

                // 面積が大きく、途中でエラーしてしまうときがあるので
                try
                {
                    // XData追加
                    AppendXData(doc, calc, draw);
                }
                catch (Exception)
                {
                    // 描き直しのために削除
                    draw.EraseDrawnIds();
                    throw;
                }

                // 描画フラグ
                isDrawn = true;
            }
            catch (NotSupportedException ex)
            {
                doc.Editor.WriteMessage($"\n{ex.Message}");
            }
            catch (Exception ex)
            {
                Message.Error(doc.Editor, ex);
            }
            catch (System.Exception ex)
            {
                Message.Error(doc.Editor, ex);
            }
            finally
            {
                // An incomplete run leaves no region or table behind.
                if (!isDrawn) EraseRegion(doc);
                RegionHandle = null;
                // Relocks the layers unlocked at the start, even after an error.
                lockLayers(doc);
                Exit();
            }
        }

        /// <summary>
        /// 編集モードによる初期化
        /// </summary>
        /// <param name="db"></param>
        /// <param name="handle"></param>
        private void OnEditMode(Database db, Handle handle)
        {
            // Refionオブジェクト取得
            ObjectId regionId = db.GetObjectId(false, handle, 0);
            // A dead handle is ignored, and the user is then asked for a point as in a new run.
            if (regionId.IsValid && !regionId.IsErased)
            {
                // クラスメンバに退避
                _regionId = regionId;

                // 参照ハンドル取得
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    XData.Handles handles = new XData.Handles();
                    ObjectId blockId;
                    using (DBObject obj = tr.GetObject(regionId, OpenMode.ForRead))
                    {
                        // Reads the arrow and table handles stored in the region's XData.
                        handles.GetBuffer(obj);
                    }

                    // 矢印は削除
                    handles.ArrowItems.ForEach(a =>
                    {
                        ObjectId id = db.GetObjectId(false, a, 0);
                        if (!id.IsValid || id.IsErased) return;
                        using (Entity entity = tr.GetObject(id, OpenMode.ForWrite) as Entity)
                        {
                            entity?.Erase();
                        }
                    });

                    // 表のブロックオブジェクトのIDをメンバに退避
                    blockId = db.GetObjectId(false, handles.Block, 0);
                    // The table id is kept only if the table still exists; otherwise a new table
                    // is created later.
                    if (blockId.IsValid && !blockId.IsErased) _blockId = blockId;
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Region作図
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="entityList"></param>
        /// <param name="extents"></param>
        /// <returns></returns>
        private bool CreateRegion(Document doc, out List<EntityEx> entityList, out Extents3d extents)
        {
            // CMDECHO, OSMODE and SNAPMODE are saved and zeroed so the picked point is not moved
            // by object snap or grid snap; the finally block restores all three.
            object entcho = Application.GetSystemVariable("CMDECHO");
            Application.SetSystemVariable("CMDECHO", 0);
            object osmode = Application.GetSystemVariable("OSMODE");
            Application.SetSystemVariable("OSMODE", 0);
            object snapmode = Application.GetSystemVariable("SNAPMODE");
            Application.SetSystemVariable("SNAPMODE", 0);

            extents = new Extents3d();
            entityList = new List<EntityEx>();
            try
            {
                PromptPointOptions pointOptions = new PromptPointOptions("\n内側の点を指定: ");
                // The answer is required, and Y is the default keyword.
                PromptKeywordOptions keywordOptions = new PromptKeywordOptions("\n領域は正しく指定されていますか？") { AllowNone = false };
                keywordOptions.Keywords.Add("Y");
                keywordOptions.Keywords.Add("N");
                keywordOptions.Keywords.Default = "Y";

                using (RegionEx r = new RegionEx(doc))
                {
                    PromptResult result;
                    while (true)
                    {
                        // 領域作成
                        if (_regionId.IsValid)
                        {
                            r.RegionId = _regionId;
                        }
                        else
                        {
                            PromptPointResult ptRes = doc.Editor.GetPoint(pointOptions);
                            if (ptRes.Status != PromptStatus.OK) return false;
                            // If no boundary encloses the point, the message is shown and the
                            // point prompt repeats.
                            if (!r.Search(ptRes.Value))
                            {
                                doc.Editor.WriteMessage("\n輪郭線は選択された点を含んでいません。");
                                continue;
                            }
                        }

                        // 全体にハッチング
                        r.Hatching();

                        // 再指定の確認
                        result = doc.Editor.GetKeywords(keywordOptions);
                        // The hatch is removed whatever the answer, so it never stays in the
                        // drawing.
                        r.EraseHatching();
                        // Only an OK status with Y, matched case-insensitively, accepts the
                        // region. N or a cancel at this prompt erases the region and loops back to
                        // the point prompt, where a cancel ends the command.
                        if (result.Status == PromptStatus.OK && result.StringResult.Equals("Y", StringComparison.CurrentCultureIgnoreCase))
                        {
                            Logger.Log.Debug("y key is pushed.");
                            break;
                        }

                        // 再指定
                        r.Erase();
                        _regionId = ObjectId.Null;
                    }

                    // The confirmed region is stored for AppendXData, and for EraseRegion if a
                    // later step fails.
                    _regionId = r.RegionId;
                    // The confirmed region is exploded into the entities Calculate uses, together
                    // with their combined extents.
                    r.Explode(out entityList, out extents);
                }
            }
            finally
            {
                Application.SetSystemVariable("CMDECHO", entcho);
                Application.SetSystemVariable("OSMODE", osmode);
                Application.SetSystemVariable("SNAPMODE", snapmode);
            }

            return true;
        }

        /// <summary>
        /// 図形削除
        /// </summary>
        /// <param name="doc"></param>
        private void EraseRegion(Document doc)
        {
            // Erases the region and the table block if each still exists; it is only called for
            // runs that did not complete.
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                if (_regionId.IsValid && !_regionId.IsErased)
                {
                    using (DBObject obj = tr.GetObject(_regionId, OpenMode.ForWrite))
                    {
                        obj.Erase();
                    }
                }

                // 描画済みであれば削除
                if (_blockId.IsValid && !_blockId.IsErased)
                {
                    using (DBObject obj = tr.GetObject(_blockId, OpenMode.ForWrite))
                    {
                        obj.Erase();
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// 図形にXData設定
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="calc"></param>
        /// <param name="draw"></param>
        private void AppendXData(Document doc, Calculate calc, DrawInertia draw)
        {
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // 領域
                using (DBObject obj = tr.GetObject(_regionId, OpenMode.ForWrite))
                using (ResultBuffer rb1 = new ResultBuffer())
                {
                    // The region's XData holds its own handle, the handles of everything drawn and
                    // the calculated values.
                    XData.AppendInertiaRegion(rb1, _regionId);
                    XData.Handles handles = new XData.Handles(_regionId, draw);
                    XData.AppendInertiaGroup(rb1, handles);
                    XData.CalcValues values = new XData.CalcValues("2019.11.20.1", calc);
                    XData.AppendInertiaValue(rb1, values);
                    obj.XData = rb1;
                }

                // Gathers the ids of the axis ends, both preview markers, the circle and the table
                // block.
                List<ObjectId> ids = new List<ObjectId>();
                ids.AddRange(draw.M1S.ToIds());
                ids.AddRange(draw.M1E.ToIds());
                ids.AddRange(draw.M2S.ToIds());
                ids.AddRange(draw.M2E.ToIds());
                ids.AddRange(draw.F.ToIds());
                ids.AddRange(draw.S.ToIds());
                ids.Add(draw.Circle);
                ids.Add(draw.Block);

                using (EntityCollection collects = new EntityCollection(ids, tr, OpenMode.ForWrite))
                using (ResultBuffer rb2 = new ResultBuffer())
                {
                    XData.AppendInertiaRegion(rb2, _regionId);
                    // Every drawn object gets the same buffer, which holds only the region handle.
                    collects.Entities.ForEach(a => a.XData = rb2);
                }

                tr.Commit();
            }
        }

        /// <summary>
        /// レイヤを解除
        /// </summary>
        /// <param name="doc"></param>
        private void unlockLayers(Document doc)
        {
            // Recreated on each call so only this run's unlocks are recorded.
            unlocked = new ObjectIdCollection();
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                Database db = doc.Database;
                using (LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable)
                {
                    foreach (ObjectId id in lt)
                    {
                        using (LayerTableRecord ltr = tr.GetObject(id, OpenMode.ForWrite) as LayerTableRecord)
                        {
                            // Layers that are already unlocked are skipped, so only the ones
                            // changed here are recorded.
                            if (ltr.IsLocked == false) continue;
                            ltr.IsLocked = false;
                            unlocked.Add(id);
                        }
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// レイヤをロック
        /// </summary>
        /// <param name="doc"></param>
        private void lockLayers(Document doc)
        {
            // Null when unlockLayers never ran, for example when Init threw on the first run;
            // nothing is relocked then.
            if (unlocked != null)
            {
                using (Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    for (int i = 0; i < unlocked.Count; i++)
                    {
                        using (LayerTableRecord ltr = tr.GetObject(unlocked[i], OpenMode.ForWrite) as LayerTableRecord)
                        {
                            ltr.IsLocked = true;
                        }
                    }
                    tr.Commit();
                }
                // Emptied so a second call in the same run relocks nothing twice.
                unlocked.Clear();
            }
        }
    }
}
