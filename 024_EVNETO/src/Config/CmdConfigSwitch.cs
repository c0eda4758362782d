/*
 * Prompts at the command line for a mode from 1 to 3, stores it in the user settings under the key
 * "mode", then reapplies snap and grid to the drawing and writes the returned message to both the
 * editor and the log. The command is registered as transparent. Once the try block is entered,
 * Exit runs on every path, including cancel and failure.
 */
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using Ini = EVNETO.Common.Ini;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.EditorInput;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.Config
{
    /// <summary>
    /// CmdConfigSwitch コマンドクラス
    /// </summary>
    public class CmdConfigSwitch : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "ConfigSwitch", CommandFlags.Transparent)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                    return;
                Editor ed = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                int mode;
                while (true)
                {
                    // The loop repeats for out-of-range integers. Any non-OK status, such as
                    // cancel, leaves the command without saving anything.
                    PromptIntegerResult result = ed.GetInteger("\nmode:");
                    if (result.Status != PromptStatus.OK) return;
                    mode = result.Value;
                    if (mode >= 1 && mode <= 3) break;

                    ed.WriteMessage("\n1 から 3 の整数を入力してください。");
                }

                Ini.UserIO userIO = new Ini.UserIO();
                userIO.SetConfigSwitchIntValue("mode", mode);

                // This runs after the new mode is saved, so the snap and grid are built from the
                // updated setting.
                string msg = DwgInfoUtils.SetSnapGrid();

                ed.WriteMessage(msg);
                SystemManager.Instance.LOGGER.Info(msg);
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("環境設定 モード切替", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "環境設定 モード切替", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
        #endregion
    }
}
