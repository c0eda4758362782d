/*
 * Collects the attribute definitions already in the active drawing and opens the attribute
 * creation dialog with them. The reading happens in one transaction that first calls
 * SetLayerFreezeAll and then gathers the existing attributes by name. That transaction is
 * committed before the modal dialog is shown, so the dialog runs outside any open transaction.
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
    /// CmdCreateAttribute コマンドクラス
    /// </summary>
    public class CmdCreateAttribute : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "CreateAttribute", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                    return;
                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                var database = doc.Database;
                // This stays null until GetExistAttributesInDwg returns.
                Dictionary<string, AttributeField> existAtts = null;
                using (var tr = doc.TransactionManager.StartTransaction())
                {
                    try
                    {
                        DwgInfoUtils.SetLayerFreezeAll(tr, database);
                        AttributeFactory factory = new AttributeFactory();
                        existAtts = factory.GetExistAttributesInDwg(database, tr);
                        tr.Commit();

                    }
                    catch (System.Exception ex)
                    {
                        // On failure the error is shown and the transaction is aborted. Execution
                        // still falls through to the dialog, with existAtts left at null.
                        Message.Error(ex.Message);
                        tr.Abort();
                    }
                }
                var dialog = new FormCreateAttribute(existAtts);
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
