/*
 * Runs the command for editing database tables directly: once Init succeeds it opens the edit form
 * modally. Exceptions are logged as fatal and shown to the user, and the finally block always
 * calls Exit.
 */
using System;
using Itjp.Ijcad.Runtime;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.GUI;

namespace EVNETO.Config
{
    public class CmdEditDataBase : BaseCommand
    {
        /// <summary>
        /// コマンド実装部
        /// </summary>
        [CommandMethod("EVNETO", "EditDataBase", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                // An early return here still passes through finally, so Exit is paired with every
                // Init call.
                if (!Init()) return;

                FormEditDataBase frm = new FormEditDataBase();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("DBテーブル直接編集", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "DBテーブル直接編集", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
    }
}
