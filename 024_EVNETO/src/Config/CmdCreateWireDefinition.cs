/*
 * Opens the wire definition creation dialog modally. The command itself reads nothing from or
 * writes nothing to the drawing, and it ignores the dialog result. Failures are logged as fatal
 * and shown, and Exit runs after every attempt.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices.Core;

namespace EVNETO.Config
{
    /// <summary>
    /// CmdCreateWireDefinition コマンドクラス
    /// </summary>
    public class CmdCreateWireDefinition : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "CreateWireDefinition", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                    return;

                var dialog = new FormCreateWireDefinition();
                dialog.ShowDialog();
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("属性作成", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "属性作成", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
        #endregion
    }
}
