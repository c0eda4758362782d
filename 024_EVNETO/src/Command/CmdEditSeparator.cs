/*
 * Adds, moves or deletes separator lines on a non-plotting layer named "Separate" in an
 * interactive loop. Each pass opens its own transaction, with the document locked and the editor
 * wrapped in UCSReseter, and EditSeparator runs one prompt sequence. The pass is committed when
 * EditSeparator returns true; false (cancel, or no layer record) leaves the loop without
 * committing. An exception aborts that pass's transaction, is logged, and the loop continues.
 */
using System;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;

namespace EVNETO.Command
{
    class CmdEditSeparator : Common.BaseCommand
    {
        [CommandMethod("EVNETO", "EditSeparator", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                _isUsableOutsidePage = false;
                if (!base.Init()) { return; }

                var doc = Application.DocumentManager.MdiActiveDocument;
                using (new UCSReseter(doc.Editor))
                {
                    using (doc.LockDocument())
                    {
                        while (true)
                        {
                            using (Transaction tr = doc.TransactionManager.StartTransaction())
                            {
                                try
                                {
                                    // A false return breaks out before Commit, so that pass's
                                    // transaction is disposed without being committed.
                                    if (!this.EditSeparator(doc.Editor, tr, doc.Database))
                                        break;
                                    tr.Commit();
                                }
                                catch (System.Exception ex)
                                {
                                    tr.Abort();
                                    SystemManager.Instance.LOGGER.Error(ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("分割線編集", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[] { "分割線編集", ex.Message });
            }
            finally //後始末
            {
                this.Exit();
            }
        }

        /// <summary>
        /// 編集
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        private bool EditSeparator(Editor editor, Transaction tr, Database db)
        {
            // ※何をしたか忘れないように※
            // レイヤを印刷不可にする，ロックを解除する，
            // 点を指定する，点を選択する，移動や削除をする，再度ロックして終了する
            // 移動は一度ロックを解除してから実施する．
            ObjectId lydObjId = DwgInfoUtils.CreateLayer(tr, db, "Separate");
            // CreateLayer yields the layer's id; the record is opened for write so its plot and
            // lock flags can be changed in this transaction.
            LayerTableRecord lyd = tr.GetObject(lydObjId, OpenMode.ForWrite) as LayerTableRecord;
            if (lyd == null) return false;

            lyd.IsPlottable = false;

            try
            {
                Point3d pt;
                ObjectId objId;

                // The first monitor works in selection mode: the user either picks a free point,
                // giving a new separator position, or an existing separator, whose id the monitor
                // reports through SelectedId.
                using (SeparatorPointMonitor monitor = new SeparatorPointMonitor(editor, true, null))
                {
                    //分割線のプロンプトオプションで，新規に分割点を選ぶか分割線を選択させる
                    PromptPointResult res = UsePickOrPromptSelector.GetPointWithoutObjectSnap(editor, monitor.GetPointOptions("\n分割線挿入位置指定または分割線選択:", false, true));

                    if (Misc.IsCancel(res)) return false;

                    pt = res.Value;
                    objId = monitor.SelectedId;
                }

                // A non-null id means an existing separator was picked, so it is loaded and the
                // user chooses a new position or deletion.
                if (objId != ObjectId.Null)
                {
                    // 位置変更もしくは削除処理
                    Separator curtline = new Separator(objId);
                    curtline.AppLoad(tr, db);

                    using (SeparatorPointMonitor monitor = new SeparatorPointMonitor(editor, false, null))
                    {
                        PromptPointResult res;
                        // Keywords other than D re-prompt; any other non-cancel status leaves the
                        // loop, and the separator is then moved when that status is OK.
                        while (true)
                        {
                            // 水平、垂直に移動するときはその向きで再設定
                            monitor.IsHorizontal = curtline.IsHorizontal;
                            //分割線位置オプションで，
                            //  キーワードD:分割線削除
                            //  Accept:分割線位置修正
                            //  Cancel:何もしない
                            //をおこなう．
                            res = UsePickOrPromptSelector.GetPointWithoutObjectSnap(editor, monitor.GetPointOptions("\n移動先を指定[削除(D)]:", true, true));
                            if (Misc.IsCancel(res)) return false;
                            if (res.Status == PromptStatus.Keyword)
                            {
                                // Deletion saves the removed separator and returns true so the
                                // pass is committed.
                                if (res.StringResult.ToUpper() == "D")
                                {
                                    // 削除用なので垂直は作らない
                                    // したがってEditSeparatorに水平フラグをセットする
                                    monitor.IsHorizontal = true;
                                    curtline.Delete();
                                    curtline.AppSave(tr, db);
                                    return true;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (res.Status == PromptStatus.OK)
                        {
                            // The layer is unlocked before SetPosition writes the separator; the
                            // finally block locks it again.
                            lyd.IsLocked = false;
                            pt = res.Value;
                            curtline.SetPosition(tr, db, pt, monitor.IsHorizontal);
                            curtline.AppSave(tr, db);
                            return true;
                        }
                    }
                }
                else
                {
                    // 位置入力
                    //分割線のプロンプトオプションで，
                    //  Accept:分割線設定
                    using (SeparatorPointMonitor monitor = new SeparatorPointMonitor(editor, false, pt))
                    {
                        PromptPointResult res = UsePickOrPromptSelector.GetPointWithoutObjectSnap(editor, monitor.GetPointOptions("\n方向を指定:", false, true));
                        if (Misc.IsCancel(res)) return false;
                        if (res.Status == PromptStatus.OK)
                        {
                            //分割線を作成
                            // 垂直なら回転させる
                            lyd.IsLocked = false;
                            Separator.CreateSeparator(tr, db, pt, monitor.IsHorizontal);
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit from the try, including cancels and deletions, so the layer
                // ends locked.
                lyd.IsLocked = true;
            }

            // Reached after a non-OK move or direction prompt; returning true commits the pass and
            // keeps the loop going.
            return true;
        }
    }
}
