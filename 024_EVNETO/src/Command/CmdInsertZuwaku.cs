/*
 * Runs the frame placement command, replacing every existing frame with one read from a chosen
 * template drawing. Existing frames are collected by their xdata app name before the file dialog.
 * The template is validated, and its plot-setting names are read. A single transaction then
 * unlocks the frame layers, deletes the old frames, removes plot settings whose names match the
 * template's, and inserts the new frame. It also records the template path and relocks the layers
 * before committing. Every failure inside the transaction relocks the layers and returns without
 * Commit, so the old frames stay, and the drawing is saved only after a successful commit.
 */
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using System;
using System.Collections.Generic;
using DwgApp = Itjp.Ijcad.ApplicationServices.Application;
using DocLock = Itjp.Ijcad.ApplicationServices.DocumentLock;
using DocMgr = Itjp.Ijcad.ApplicationServices.DocumentCollection;
using Document = Itjp.Ijcad.ApplicationServices.Document;
using SelectionFilter = Itjp.Ijcad.EditorInput.SelectionFilter;
using Transaction = Itjp.Ijcad.DatabaseServices.Transaction;
using TypedValue = Itjp.Ijcad.DatabaseServices.TypedValue;
using CommandMethod = Itjp.Ijcad.Runtime.CommandMethodAttribute;
using CommandFlags = Itjp.Ijcad.Runtime.CommandFlags;

namespace EVNETO.Command
{
    /// <summary>
    /// 図枠挿入コマンド
    /// </summary>
    public class CmdInsertZuwaku : PageCommand
    {
        /// <summary>
        /// 図枠配置
        /// </summary>
        [CommandMethod("EVNETO", "InsertZuwaku", CommandFlags.DocExclusiveLock)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                //アクティブドキュメント取得
                Document doc = DwgApp.DocumentManager.MdiActiveDocument;
                Itjp.Ijcad.DatabaseServices.Database db = doc.Database;
                Itjp.Ijcad.EditorInput.Editor ed = doc.Editor;

                //最初から配置されている図枠達を取得し、削除するためにObjectID取得しておく
                List<Itjp.Ijcad.DatabaseServices.ObjectId> oldZuwakues = new List<Itjp.Ijcad.DatabaseServices.ObjectId>();
                // Matches entities whose xdata is registered under the ZuwakuSymbol type name. The
                // selection runs before the dialog, so it reflects the drawing at command start.
                SelectionFilter selFilter = new SelectionFilter(new[] { new TypedValue((int)Itjp.Ijcad.DatabaseServices.DxfCode.XdataStart, typeof(ZuwakuSymbol).Name) });
                var selRes = ed.SelectAll(selFilter);
                // Any status other than OK, such as nothing found, leaves the list empty, and no
                // frame is deleted.
                if (selRes.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
                {
                    oldZuwakues.AddRange(selRes.Value.GetObjectIds());
                }

                //前回の設定を用意
                UserIO userIO = new UserIO();
                ProfileIO profile = new ProfileIO(null);
                ZuwakuFactory fact = new ZuwakuFactory();
                // The dialog is pointed at everything in the profile's frame folder; an empty or
                // null result means the user cancelled.
                string dwgPath = fact.OpenFileDialog(profile.pathItem.Zuwaku + "\\*");
                if (string.IsNullOrEmpty(dwgPath))
                {
                    return;
                }

                string msg;
                // A null result means the template could not be read; msg carries the reason shown
                // to the user.
                if (fact.Read(dwgPath, out msg) == null)
                {
                    Message.Error(msg);
                    return;
                }

                // A null list makes DeleteExistLayout do nothing.
                List<string> allExistPageLayoutNames = DwgDictionaryUtils.GetDwgPlotSettingNames(dwgPath);
                using (Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    //レイヤのロック解除のため
                    ZuwakuFactory.SetLayerLock(tr, db, false);

                    //既存の図枠削除
                    if (!DeleteExistZuwaku(tr, db, oldZuwakues))
                    {
                        //失敗なら何もしないので、レイヤロックを戻して書き込み終了
                        Message.Error("既に図面に挿入されている図枠の削除に失敗しました。");
                        // Returning without Commit discards this transaction's changes.
                        ZuwakuFactory.SetLayerLock(tr, db, true);
                        return;
                    }

                    //新規登録の図枠と同じレイアウト名を消す
                    DeleteExistLayout(tr, db, allExistPageLayoutNames);

                    //図枠配置
                    if (!InsertZuwaku(tr, db, fact, ed, dwgPath))
                    {
                        //失敗なら何もしないので、レイヤロックを戻して書き込み終了
                        ZuwakuFactory.SetLayerLock(tr, db, true);
                        // InsertZuwaku has already shown its error message, so this path only
                        // relocks and leaves without committing.
                        return;
                    }

                    //図枠テンプレートパスを記録
                    userIO.SetValue(GetType().Name, "DwgPath", dwgPath);

                    //レイヤロックを戻して書き込み終了
                    ZuwakuFactory.SetLayerLock(tr, db, true);
                    // Commits the deletions, layout removal, insertion and layer lock together as
                    // one change.
                    tr.Commit();
                }

                // The drawing is saved only after a successful commit; every early return skips
                // the save.
                DwgInfoUtils.SaveWithoutUpdateWindow(db);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("図枠配置", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new[] { "図枠配置", ex.Message });
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>
        /// すでに配置されている図枠を削除する
        /// </summary>
        private bool DeleteExistZuwaku(Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, List<Itjp.Ijcad.DatabaseServices.ObjectId> delZuwaku)
        {
            // The first exception stops the loop and returns false. Deletions already made in the
            // transaction are then dropped, because the caller does not commit.
            try
            {
                if (delZuwaku.Count > 0)
                {
                    foreach (var id in delZuwaku)
                    {
                        // Each frame is marked deleted and then written through the caller's
                        // transaction with AppSave.
                        ZuwakuSymbol zuwaku = new ZuwakuSymbol(id);
                        zuwaku.Delete();
                        zuwaku.AppSave(tr, db);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 同じ名前の図枠レイアウトサイズ設定を削除
        /// </summary>
        private bool DeleteExistLayout(Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, List<string> dwgPlotNames)
        {
            try
            {
                // No template plot settings means there is nothing to remove, which counts as
                // success.
                if (dwgPlotNames == null)
                {
                    return true;
                }

                var plotDic = tr.GetObject(db.PlotSettingsDictionaryId, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite) as Itjp.Ijcad.DatabaseServices.DBDictionary;
                if (plotDic != null)
                {
                    List<string> delKeys = new List<string>();
                    // Keys are collected first and removed afterwards, so the dictionary is not
                    // modified while it is being enumerated.
                    foreach (var item in plotDic)
                    {
                        if (dwgPlotNames.Contains(item.Key))
                        {
                            delKeys.Add(item.Key);
                        }
                    }
                    foreach (var key in delKeys)
                    {
                        plotDic.Remove(key);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 図枠配置
        /// </summary>
        private bool InsertZuwaku(Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, ZuwakuFactory factory, Itjp.Ijcad.EditorInput.Editor ed, string zuwakuPath)
        {
            try
            {
                // Inserted using the current UCS and this page's info; a null result is treated as
                // a read failure.
                ZuwakuSymbol ret = factory.Insert(tr, db, ed.CurrentUserCoordinateSystem, _pageInfo, zuwakuPath);
                if (ret == null)
                {
                    Message.Error("図枠の読込に失敗しました。");
                    return false;
                }
                // 画面移動
                ViewUtility.ZoomEntity(ret.GetObjectID(db));

                // レイヤロック
                ZuwakuFactory.SetLayerLock(tr, db, true);
                // Success. The layers are already locked here, and the caller locks them again
                // before committing.
                return true;
            }
            catch (Exception ex)
            {
                // The message is shown here; the caller then relocks the layers and returns
                // without committing.
                Message.ErrorFormat("図枠の挿入に失敗しました。\n{0}", new[] { ex.Message });
                return false;
            }
        }
    }
}
