/*
 * Opens the system settings dialog as a modal command. Only when the dialog closes with OK does it
 * reload the spec holder data from its database. Exceptions are logged as fatal and shown to the
 * user, and Exit runs whether or not Init succeeded.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.GUI;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Config
{
    /// <summary>
    /// CmdConfigSystem コマンドクラス
    /// </summary>
    public class CmdConfigSystem : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "ConfigSystem", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                    return;
                if (new FormConfigSystem().ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ExtendApplication.SpecHolderManager.LoadDb();
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("環境設定 システム", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "環境設定 システム", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
        #endregion
    }
}
