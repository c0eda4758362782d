/*
 * Runs the batch contact-table display for the pages selected in the project tree. It reads the
 * active document's user coordinate system, converts the selected NodeIds to their numeric Ids,
 * and passes both to CmdUpdateXRefLinks.InternalExecute. In interactive mode it first asks about
 * open drawings and then saves the ones in the current project. The batch subclass only sets
 * IsBatch and reuses the same body, so that prompt and save are skipped. Errors are logged and
 * shown, and Exit runs on every path through finally.
 */
using System;
using System.Collections.Generic;
using Itjp.Ijcad.Runtime;

using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 接点表一括表示
    /// </summary>
    public class CmdShowAllContactTables : BaseCommand
    {
        [CommandMethod("EVNETO", "ShowAllContactTables", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Itjp.Ijcad.Geometry.Matrix3d cs = doc.Editor.CurrentUserCoordinateSystem;

                // IsBatch is passed through to the selection lookup. A null or empty result ends
                // the command with an error message before anything is saved.
                IEnumerable<NodeId> pageIds = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetSelectedPages(IsBatch, null);
                if (pageIds == null || !pageIds.Any())
                {
                    Message.Error("対象の図面を選択してください。");
                    return;
                }

                List<long> nodeIds = pageIds.Select(id => id.Id).ToList();

                if (!IsBatch)
                {
                    // 接点表表示にて対象図面を保存するため、オープン中の図面が存在すれば、先に保存する
                    if (!ProjectMenuCommandUtils.ConfirmFileOpened())
                    {
                        // ユーザー指示により処理中断
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、接点表一括表示処理中断");
                        return;
                    }

                    // オープン中の図面があれば保存する（接点表表示にて対象図面を保存するため）
                    int count = BatchSaveUtils.SaveOpenedPagesInCurrentProject();
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", count);
                }

                doc.Editor.WriteMessage("\n接点表一括表示処理実行中...");

                CmdUpdateXRefLinks.InternalExecute(nodeIds, cs, false, true);

                doc.Editor.WriteMessage("\n接点表一括表示処理終了");
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("接点表一括表示", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "接点表一括表示", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
    }

    /// <summary>
    /// 接点表一括表示（バッチ）
    /// </summary>
    class CmdShowAllContactTablesBatch : CmdShowAllContactTables
    {
        [CommandMethod("EVNETO", "ShowAllContactTablesBatch", CommandFlags.Session)]
        public override void OnCommand()
        {

            // IsBatch must be set before base.OnCommand, because the base reads it both for page
            // selection and to skip the open-drawing prompt and save.
            IsBatch = true;

            base.OnCommand();
        }
    }
}
