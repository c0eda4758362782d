/*
 * Implements the UpdateConnectedPages command. It reads one string argument from the command line
 * and passes it to ConnectedPageUpdater.GetUpdater along with the active document and current
 * page. A null updater means the page has no connector symbols, so the command stops. Otherwise it
 * saves all open pages in the project, runs UpdateConnectedPages and, on a negative count, shows
 * the error and queues one UNDO step. Exceptions are logged and reported, and Exit always runs in
 * finally.
 */
using System;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Document = Itjp.Ijcad.ApplicationServices.Document;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using Itjp.Ijcad.EditorInput;

namespace EVNETO.Command
{
    public class CmdUpdateConnectedPages : BaseCommand
    {
        private static string GetArgument()
        {
            // Prompts with an empty message, so a batch can feed the value through the command
            // line without visible text.
            var ret = Application.DocumentManager.MdiActiveDocument.Editor.GetString("");
            // Any non-OK status, such as Cancel, yields null, and that null is passed on to
            // GetUpdater unchanged.
            if (ret.Status != PromptStatus.OK)
            {
                return null;
            }
            else
            {
                return ret.StringResult;
            }
        }

        [CommandMethod("EVNETO", "UpdateConnectedPages", CommandFlags.Session | CommandFlags.NoHistory | CommandFlags.NoUndoMarker)]
        public override void OnCommand()
        {
            try
            {
                // An early return still reaches finally, so Exit runs.
                if (Init() == false)
                {
                    return;
                }
                //渡り裏主接点更新バッチで使用しているので引数が必要です
                string arg = GetArgument();
                SystemManager.Instance.LOGGER.InfoFormat("引数 : {0}", arg);

                this.ExecuteInternal(arg);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("他ページ情報更新", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[] { "他ページ情報更新", ex.Message });
            }
            finally
            {
                Exit();
            }
        }

        private void ExecuteInternal(string arg)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            var curPage = SystemManager.Instance.ProjectTreeManager.CurrentPage();

            SystemManager.Instance.LOGGER.Info("更新処理の必要確認開始");
            // The argument read above reaches the updater here; a null result means there is
            // nothing to update.
            var updater = ConnectedPageUpdater.GetUpdater(doc, curPage, arg);
            if (updater == null)
            {
                SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル無し、処理不要 : pageId={0}", curPage.Id.Id);
                return;
            }
            SystemManager.Instance.LOGGER.Info("更新処理の必要確認完了");

            SystemManager.Instance.LOGGER.InfoFormat("接続先図面更新処理開始");

            // 図面の保存
            SystemManager.Instance.LOGGER.Info("図面の保存開始");
            // Pages are saved before the update.
            int opened = BatchSaveUtils.SaveOpenedPagesInCurrentProject();
            SystemManager.Instance.LOGGER.Info("図面の保存完了");

            SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", opened);

            string errmsg = null;
            // A negative count means failure, with the reason returned through errmsg.
            int count = updater.UpdateConnectedPages(ref errmsg);
            if (0 > count)
            {
                SystemManager.Instance.LOGGER.WarnFormat("更新処理不可 : msg={0}", errmsg);
                System.Windows.Forms.MessageBox.Show(errmsg);

                // Undo
                SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                SystemManager.Instance.LOGGER.Info("UNDOコマンド実行開始");
                // The completion log that follows only records that the UNDO was queued; it runs
                // after this command finishes.
                doc.SendStringToExecute(".UNDO 1 ", true, false, false);
                SystemManager.Instance.LOGGER.Info("UNDOコマンド実行完了");

                return;
            }

            SystemManager.Instance.LOGGER.InfoFormat("接続した他図面の更新実行 : count={0}", count);
        }
    }
}
