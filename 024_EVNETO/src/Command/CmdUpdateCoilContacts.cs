/*
 * Implements the UpdateCoilContacts command. After Init, it asks CoilContactsUpdater for an
 * updater for the active document, the current page and the work DB path; a null result means the
 * page has no coil symbols, and nothing else happens. Otherwise it saves every open page in the
 * project, answers the updater's main-contact sync question with a Yes/No dialog and runs the
 * update. A negative count shows the error and queues one UNDO step. Any exception is logged and
 * shown, and Exit runs in every case.
 */
using System;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Runtime;
using Document = Itjp.Ijcad.ApplicationServices.Document;

using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;

namespace EVNETO.Command
{
    public class CmdUpdateCoilContacts : BaseCommand
    {
        [CommandMethod("EVNETO", "UpdateCoilContacts", CommandFlags.Session | CommandFlags.NoHistory | CommandFlags.NoUndoMarker)]
        public override void OnCommand()
        {
            try
            {
                // Returning here still passes through finally, so Exit is called even when Init
                // fails.
                if (Init() == false)
                {
                    return;
                }
                this.ExecuteInternal();
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("コイル接点更新", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[] { "コイル接点更新", ex.Message });
            }
            finally
            {
                Exit();
            }
        }

        private void ExecuteInternal()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            var curPage = SystemManager.Instance.ProjectTreeManager.CurrentPage();

            var updater = CoilContactsUpdater.GetUpdater(doc, curPage, SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path);
            if (updater == null)
            {
                SystemManager.Instance.LOGGER.InfoFormat("コイルシンボル無し、処理不要 : pageId={0}", curPage.Id.Id);
                return;
            }

            SystemManager.Instance.LOGGER.InfoFormat("コイル接点更新処理開始");

            // 図面の保存
            int opened = BatchSaveUtils.SaveOpenedPagesInCurrentProject();

            SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", opened);

            // 主接点同期可否の確認
            updater.ConfirmSyncMSSymbol += new CoilContactsUpdater.ConfirmSyncMSSymbolHandler(Updater_ConfirmSyncMSSymbol);

            string errmsg = null;
            // A negative count signals failure, with errmsg filled through ref; zero or more is
            // the number of updates made.
            int count = updater.UpdateCoilContacts(ref errmsg);
            if (0 > count)
            {
                SystemManager.Instance.LOGGER.WarnFormat("更新処理不可 : msg={0}", errmsg);
                System.Windows.Forms.MessageBox.Show(errmsg);

                // Undo
                SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                // The UNDO is queued to the command line to run after this command returns, not at
                // once; the trailing space ends the input.
                doc.SendStringToExecute(".UNDO 1 ", true, false, false);

                return;
            }

            SystemManager.Instance.LOGGER.InfoFormat("コイル接点更新 : count={0}", count);
        }

        /// <summary>
        /// Answers the updater's ConfirmSyncMSSymbol event; it returns true only when the user
        /// chooses Yes.
        /// </summary>
        private bool Updater_ConfirmSyncMSSymbol()
        {
            System.Windows.Forms.DialogResult res = Message.YesNo("主接点側も反映しますか？");
            return (res == System.Windows.Forms.DialogResult.Yes);
        }
    }
}
