/*
 * Saves every open drawing that exists on disk and has a page node in the project tree, saving the
 * active drawing last, then updates the external reference links of the other saved pages.
 * Drawings without a page node are logged and skipped. The active drawing's page node ID is never
 * added to the list passed to the link updates. Errors are logged and shown in a dialog, and Exit
 * runs on every path.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.IO;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 図面を閉じて保存のコマンド
    /// </summary>
    public class CmdCloseSaveExecutor : BaseCommand
    {
        /// <summary>
        /// 実行処理
        /// </summary>
        [CommandMethod("EVNETO", "AllSave", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                //初期化失敗の場合は終了
                if (!Init()) return;
                //カレント編集中の図面を取得
                Document cdoc = Application.DocumentManager.MdiActiveDocument;
                // The active document's name picks it out from the others. When no document is
                // active the name is null, so every page is handled as a non-active one.
                string cfilename = (cdoc != null) ? cdoc.Name : null;
                Document topdoc = null;
                PageNode topnode = null;

                List<long> pageNodeIdList = new List<long>();
                //開いている図面すべてについて
                foreach (Document doc1 in Application.DocumentManager)
                {
                    // Documents whose name is not an existing file on disk are skipped.
                    if (File.Exists(doc1.Name))
                    {
                        PageNode pnode1 = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(doc1);
                        if (pnode1 == null)
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.FatalFormat("Eleページではないものは対象外[{0}]", doc1.Name);
                            continue;
                        }
                        //CurrentDocument以外については保存
                        if (cfilename != doc1.Name)
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("Ele図面を保存 [{0}]", doc1.Name);
                            // Each non-active page is saved without updating its window, and its
                            // node ID is collected for the link updates.
                            DwgInfoUtils.SaveWithoutUpdateWindow(doc1.Database);
                            pageNodeIdList.Add(pnode1.Id.Id);
                        }
                        else
                        {
                            topdoc = doc1;
                            topnode = pnode1;
                        }
                    }
                }
                //Currentだけは最後に保存する
                if (topdoc != null && topnode != null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("カレントEle図面を保存 [{0}]", topdoc.Name);
                    // The active page is saved only after every other page has been saved.
                    DwgInfoUtils.SaveWithoutUpdateWindow(topdoc.Database);
                }
                IEnumerable<long> failedPageNodeIds = null;
                // Link attributes are updated first, then the links themselves, both for the list
                // of non-active pages built above.
                XRefAttributeManager.UpdateAllXRefLinks(pageNodeIdList, out failedPageNodeIds, true);
                CmdUpdateXRefLinks.InternalExecute(pageNodeIdList, cdoc.Editor.CurrentUserCoordinateSystem, true, false);
                return;
            }
            catch (Exception e)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("図面一括保存", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "図面一括保存", e.Message);
            }
            finally
            {
                Exit();
            }

        }
    }
}
