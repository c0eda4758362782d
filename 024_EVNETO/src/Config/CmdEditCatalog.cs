/*
 * Runs the catalog editing command in session context: once Init succeeds it opens the catalog
 * form modally. Any exception is logged as fatal and shown in an error message, and Exit runs on
 * every path.
 */
using System;
using Itjp.Ijcad.Runtime;
using EVNETO.Catalog;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;

namespace EVNETO.Config
{
    public class CmdEditCatalog : BaseCommand
    {
        /// <summary>
        /// コマンド実装部
        /// </summary>
        [CommandMethod("EVNETO", "EditCatalog", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                // The using declaration disposes the form when the try block ends, which is after
                // the modal dialog has closed.
                using var frm = new FormCatalog();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("カタログ編集", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "カタログ編集", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
    }
}
