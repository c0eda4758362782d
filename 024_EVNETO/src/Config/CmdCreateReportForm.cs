/*
 * Builds a report form drawing. After the startup check for the form drawing kind, it reads any
 * report settings saved in the drawing dictionary to preselect a category, then shows the form
 * dialog. The dialog result selects the action. OK creates the form geometry, saves the dialog's
 * report info back to the dictionary and zooms to the form's extents. Yes asks for a point and
 * lays out the attribute entries from the dialog's AttInfo as a vertical column. Each action runs
 * in its own transaction, which is committed only if no exception escapes.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using static EVNETO.ProjectObject.SheetAttribute;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Config
{
    /// <summary>
    /// CmdCreateReportForm コマンドクラス
    /// </summary>
    public class CmdCreateReportForm : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "CreateReportForm", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                if (!Init()) return;
                Itjp.Ijcad.ApplicationServices.Document doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Itjp.Ijcad.DatabaseServices.Database database = doc.Database;

                // 起動確認
                if (!IsStartUp(doc, "帳票属性", DrawKind.Form)) return;

                // Buhin is the default when the drawing holds no saved report form info; otherwise
                // the saved category is passed to the dialog.
                Category category = Category.Buhin;
                var reportInfo = DwgDictionaryUtils.LoadReportFormDictionary(database);
                if (reportInfo != null)
                {
                    category = reportInfo.CategoryType;
                }

                FormCreateForm dialog = new FormCreateForm(category, true);
                var result = dialog.ShowDialog();

                // Any other dialog result, such as Cancel, leaves the drawing unchanged.
                switch (result)
                {
                    case System.Windows.Forms.DialogResult.OK:
                        {
                            // フォーム作成
                            using (Itjp.Ijcad.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
                            {
                                var formTool = new PageObject.ReportFormTool();
                                formTool.CreateForm(tr, database, dialog.ReportInfo);
                                DwgDictionaryUtils.SaveReportFormDictionary(tr, database, dialog.ReportInfo);

                                // The zoom reads the Extent that the tool holds after CreateForm
                                // has run in this transaction.
                                ViewUtility.ZoomExt(database, formTool.Extent.MinPoint, formTool.Extent.MaxPoint);

                                tr.Commit();
                            }
                        }
                        break;

                    case System.Windows.Forms.DialogResult.Yes:
                        {
                            // 属性取込
                            using (Itjp.Ijcad.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
                            {
                                // The return value is ignored. If the point prompt is cancelled
                                // nothing is added, and the empty transaction is still committed.
                                insertAttributes(tr, doc.Database, doc.Editor, dialog.ReportInfo.AttInfo);
                                tr.Commit();
                            }
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("帳票フォーム作成", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "帳票フォーム作成", ex.Message);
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
        private bool insertAttributes(Itjp.Ijcad.DatabaseServices.Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, Itjp.Ijcad.EditorInput.Editor ed, 
            Dictionary<string, AttributeField> insertAtts)
        {
            Itjp.Ijcad.Geometry.Point3d sp;
            // The prompt repeats until a point is picked. Cancel ends with false before anything
            // is added, and any other non-OK status prompts again.
            while (true) //point select
            {
                Itjp.Ijcad.EditorInput.PromptPointOptions ptOpt = new Itjp.Ijcad.EditorInput.PromptPointOptions("\n位置指定:");
                Itjp.Ijcad.EditorInput.PromptPointResult rt = ed.GetPoint(ptOpt);
                if (rt.IsCancel()) return false;
                if (rt.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
                {
                    sp = rt.Value;
                    break;
                }
            }

            // The picked point is flattened to Z 0 and becomes the first row of the column.
            Itjp.Ijcad.Geometry.Point3d pos = new Itjp.Ijcad.Geometry.Point3d(sp.X, sp.Y, 0);

            var factory = new ReportFormAttrLine();
            // Rows follow the enumeration order of the dictionary values. Each entry sits at its
            // own X offset plus the picked X on the current row, and the row then drops by its
            // style's text height plus 0.5. For example, a pick at (10, 100) with a 2.5 height
            // puts the first entry at Y 100 and the next at Y 97.
            foreach (var att in insertAtts.Values)
            {
                double height = DwgInfoUtils.GetTextHeight(tr, db, att.TextStyle);
                var np = new Itjp.Ijcad.Geometry.Point3d(att.Position.X + pos.X, pos.Y, pos.Z);
                // Only the shifted point, tag and prompt are handed to the factory; the
                // AttributeField itself is not modified.
                factory.Add(np, att.Tag, att.Prompt);
                pos = new Itjp.Ijcad.Geometry.Point3d(pos.X, pos.Y - height - 0.5, 0);
            }
            // All collected lines are created in a single call inside the caller's transaction.
            factory.Create(tr, db);

            return true;
        }
        #endregion
    }
}
