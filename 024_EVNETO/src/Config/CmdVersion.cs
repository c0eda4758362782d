/*
 * Runs the modal version command: once Init succeeds it opens the version form. Exceptions are
 * logged as fatal and shown in an error message, and the finally block always calls Exit so the
 * command ends cleanly.
 */
using System;
using Itjp.Ijcad.Runtime;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.GUI;

namespace EVNETO.Config
{
    public class CmdVersion : BaseCommand
    {
        /// <summary>
        /// コマンド実装部
        /// </summary>
        [CommandMethod("EVNETO", "EleVersion", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {
                // An early return when Init fails still reaches Exit through the finally block.
                if (!Init()) return;

                FormVersion frm = new FormVersion();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("バージョン", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "バージョン", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
    }
}
