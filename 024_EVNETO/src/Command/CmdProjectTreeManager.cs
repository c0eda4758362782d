/*
 * Shows the project tree management dialog once Init succeeds. Any exception is logged and
 * reported to the user, and Exit is called on every path.
 */
using System;
using Itjp.Ijcad.Runtime;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;

namespace EVNETO.Command
{
    /// <summary>
    /// プロジェクトツリーの管理ダイアログ表示コマンドクラス
    /// </summary>
    public class CmdProjectTreeManager : BaseCommand
    {
        /// <summary>
        /// コマンドエントリーポイント
        /// </summary>
        [CommandMethod("EVNETO", "ProjectTreeManager", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {
                // A failed Init ends the command without showing the dialog. Exit still runs in
                // the finally block.
                if (!Init()) { return; }

                SystemManager.Instance.ProjectTreeManager.ShowProjectTree();
            }
            catch (System.Exception e)
            {
                SystemManager.Instance.LOGGER.Fatal("プロジェクトツリー管理", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "プロジェクトツリー管理", e.Message);
            }
            finally
            {
                this.Exit();
            }
        }
    }
}
