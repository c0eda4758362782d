/*
 * Opens the user settings dialog. Only when it is confirmed with OK does it reapply snap and grid
 * to the active drawing, and the message returned by SetSnapGrid is discarded here. Exceptions are
 * logged and shown, and Exit always runs.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Config
{
    /// <summary>
    /// CmdConfigUser コマンドクラス
    /// </summary>
    public class CmdConfigUser : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "ConfigUser", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                    return;
                if (new FormConfigUser().ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DwgInfoUtils.SetSnapGrid();
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("環境設定 ユーザ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "環境設定 ユーザ", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
        #endregion
    }
}
