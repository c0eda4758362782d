/*
 * Calls DwgInfoUtils.SwitchLayerVisibility for the layer named "Hole" inside a transaction on the
 * current page and logs whether anything changed. Exceptions are logged and reported, and Exit
 * always runs.
 */
using System;

using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;

using Itjp.Ijcad.Runtime;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 取付穴画層表示切替コマンド
    /// </summary>
    class CmdSwitchHoleVisibility : PageCommand
    {
        /// <summary>
        /// コマンド実行
        /// </summary>
        [CommandMethod("EVNETO", "SwitchHoleVisibility", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {

                if (!Init())
                {
                    return;
                }

                InternalExecute();

            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("取付穴表示切替", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "取付穴表示切替", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        private void InternalExecute()
        {
            bool changed = false;
            CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageNodeId) =>
            {
                // The utility's return value serves both as the lambda result handed to
                // ExecuteThrowOnError and as the changed flag logged afterwards.
                changed = DwgInfoUtils.SwitchLayerVisibility(tran, db, "Hole", true);

                return changed;
            });

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("取付穴画層表示切替結果 : changed={0}", new object[] { changed });
        }
    }
}
