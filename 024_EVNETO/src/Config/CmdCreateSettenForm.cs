/*
 * Sets up a contact table form drawing. After the startup check for the Setten drawing kind, it
 * reads the attribute names already in the drawing and offers them to the form dialog. When the
 * dialog returns OK, the user picks a point and the dialog's chosen attributes are created there
 * as a column. A contact form entry is also saved to the drawing dictionary, all in one
 * transaction.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices.Core;

namespace EVNETO.Config
{
    /// <summary>
    /// CmdCreateSettenForm コマンドクラス
    /// </summary>
    public class CmdCreateSettenForm : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "CreateSettenForm", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                if (!Init()) return;
                Itjp.Ijcad.ApplicationServices.Document doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Itjp.Ijcad.DatabaseServices.Database database = doc.Database;

                // 起動確認
                if (!IsStartUp(doc, "接点表属性", DrawKind.Setten)) return;

                // Initialised empty; if reading fails below, this empty dictionary is what reaches
                // the dialog.
                System.Collections.Generic.Dictionary<string, AttributeField> existAtts = new System.Collections.Generic.Dictionary<string, AttributeField>();

                PageSymbolXDataIO xdataIO = new PageSymbolXDataIO("2015071701");

                using (var tr = doc.TransactionManager.StartTransaction())
                {
                    try
                    {
                        AttributeFactory factory = new AttributeFactory();
                        existAtts = factory.GetExistAttributesInDwg(database, tr);

                        tr.Commit();

                    }
                    catch (System.Exception ex)
                    {
                        // The transaction is aborted before the error is shown, and the command
                        // continues to the dialog.
                        tr.Abort();
                        Message.Error(ex);
                    }
                }

                // Only the names (keys) are passed. The dialog supplies its own AttributeField set
                // through InsertAtts.
                FormCreateSettenForm dialog = new FormCreateSettenForm(existAtts.Keys.ToList());
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (Itjp.Ijcad.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
                    {
                        Itjp.Ijcad.EditorInput.Editor ed = doc.Editor;

                        // The result is ignored, so the dictionary entry is saved and the
                        // transaction committed even if the point prompt is cancelled.
                        insertAttributes(tr, doc.Database, ed, dialog.InsertAtts);

                        DwgDictionaryUtils.SaveSettenFormDictionary(tr, database);

                        tr.Commit();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("接点フォーム作成", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "接点フォーム作成", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        #endregion

        #region インポート

        /// <summary>
        /// 属性情報を指定ポイントに挿入
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="ed"></param>
        private bool insertAttributes(Itjp.Ijcad.DatabaseServices.Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, Itjp.Ijcad.EditorInput.Editor ed,Dictionary<string, AttributeField> insertAtts)
        {

            Itjp.Ijcad.Geometry.Point3d sp;
            // The prompt repeats until a point is picked. Cancel returns false without creating
            // anything, and other non-OK statuses prompt again.
            while (true) //point select
            {
                Itjp.Ijcad.EditorInput.PromptPointOptions ptOpt = new Itjp.Ijcad.EditorInput.PromptPointOptions("\n位置指定:");
                Itjp.Ijcad.EditorInput.PromptPointResult rt = UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, ptOpt);
                if (rt.IsCancel()) return false;
                if (rt.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
                {
                    sp = rt.Value;
                    break;
                }
            }

            // The picked point is flattened to Z 0 and becomes the position of the first row.
            Itjp.Ijcad.Geometry.Point3d pos = new Itjp.Ijcad.Geometry.Point3d(sp.X, sp.Y, 0);

            AttributeFactory factory = new AttributeFactory();
            // A new list of the dictionary values is handed to CreateAttributes together with the
            // layout action below.
            var atts = new List<AttributeField>(insertAtts.Values);

            // pos is captured and reassigned inside the lambda, so each call moves the next row
            // down. The resulting layout follows the order in which CreateAttributes invokes the
            // action.
            System.Action<AttributeField> action = (att) =>
            {
                double height = DwgInfoUtils.GetTextHeight(tr, db, att.TextStyle);
                // The final position is written back into the AttributeField, keeping its own X
                // offset. For example, offset X 5 with a pick at (10, 50) gives (15, 50), and with
                // a text height of 2 the next row is at Y 47.75.
                att.Position = new Itjp.Ijcad.Geometry.Point3d(att.Position.X + pos.X, pos.Y, pos.Z);
                pos = new Itjp.Ijcad.Geometry.Point3d(pos.X, pos.Y - height - 0.25, 0);
            };

            return factory.CreateAttributes(tr, db, atts, action);
        }

        #endregion
    }
}
