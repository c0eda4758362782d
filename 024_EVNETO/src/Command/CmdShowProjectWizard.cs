/*
 * Opens the project wizard dialog modally after Init succeeds and disposes it when the dialog
 * closes, logging and reporting any exception and calling Exit in every case.
 */
using System;

using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

using EVNETO.Common;
using EVNETO.Common.Interaction;
using System.Windows.Forms;
using EVNETO.Command.Helper;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    class CmdShowProjectWizard : BaseCommand
    {
        /// <summary>
        /// Wizard表示コマンド
        /// </summary>
        [CommandMethod("EVNETO", "EvnetoShowProjectWizard", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                // The dialog result is not read here, so the command ends the same way whether the
                // wizard is confirmed or cancelled.
                using (GUI.FormWizardProject frm = new GUI.FormWizardProject())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("ウィザード表示失敗", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "ウィザード表示失敗", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
    }
}
