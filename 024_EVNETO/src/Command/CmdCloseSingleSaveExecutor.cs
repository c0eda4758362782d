/*
 * Saves only the active page drawing, then updates the external reference links for that single
 * page, and reports the outcome on the command line. Read-only drawings are refused with a message
 * and are not saved. Unlike the save-all command, the active page's own node ID is passed to the
 * link updates, with false as the last flag to UpdateAllXRefLinks. Errors are logged, shown in a
 * dialog and echoed to the command line.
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
    /// 閉じて保存・コマンド
    /// </summary>
    class CmdCloseSingleSaveExecutor : PageCommand
    {
        /// <summary>
        /// 実行処理
        /// </summary>
        [CommandMethod("EVNETO", "EvnetoSave", CommandFlags.Session)]
        public override void OnCommand()
        {
            //実行中Eleドキュメント
            Document cdoc = Application.DocumentManager.MdiActiveDocument;
            // The name without folder or extension is used in every command line message. It is
            // taken before the try so that the catch block can use it as well.
            string cfilename = Path.GetFileNameWithoutExtension(cdoc.Name);
            try
            {
                //初期化失敗の場合は終了
                if (!Init()) return;

                // The read-only check comes before any save. Exit still runs through finally after
                // this return.
                if (cdoc.IsReadOnly == true)
                {
                    cdoc.Editor.WriteMessage("\nページ図面「" + cfilename + "」は読み取り専用のため、保存できません。");
                    return;
                }

                List<long> pageNodeIdList = new List<long>();
                    
                PageNode pnode1 = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(cdoc);
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("カレントEle図面を保存 [{0}]", cdoc.Name);
                DwgInfoUtils.SaveWithoutUpdateWindow(cdoc.Database);
                // The list holds only this one page, so the link updates below touch only the
                // saved drawing.
                pageNodeIdList.Add(pnode1.Id.Id);

                IEnumerable<long> failedPageNodeIds2 = null;
                XRefAttributeManager.UpdateAllXRefLinks(pageNodeIdList, out failedPageNodeIds2, false);
                CmdUpdateXRefLinks.InternalExecute(pageNodeIdList, cdoc.Editor.CurrentUserCoordinateSystem, true, false);

                cdoc.Editor.WriteMessage("\nページ図面「" + cfilename + "」を保存しました。");

                return;
            }
            catch (Exception e)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("単一ページ図面保存", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "単一ページ図面保存", e.Message);
                cdoc.Editor.WriteMessage("\nページ図面「" + cfilename + "」を保存できませんでした。");
            }
            finally
            {
                Exit();
            }

        }
    }
}
