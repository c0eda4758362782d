/*
 * Prepares a symbol definition drawing and places its attribute definitions. After the startup
 * check for the symbol drawing kind, one transaction calls SetLayerFreezeAll, collects existing
 * attributes and layer and text style names, reads blocks from Template.dwg under the application
 * folder, and loads the saved symbol XData. These feed the FormCreateSymbol dialog. Its Result
 * then decides the action: InsertAttribute saves the XData and inserts attributes, while
 * InsertPoint only inserts them. The static insertAttributes overloads form a chain: prompt for a
 * point, resolve the target block table record, then lay the attributes out as a column and create
 * them.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Config
{
    /// <summary>
    /// CmdCreateSymbol コマンドクラス
    /// </summary>
    public class CmdCreateSymbol : BaseCommand
    {
        #region コマンド
        [CommandMethod("EVNETO", "CreateSymbol", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                    return;
                Itjp.Ijcad.ApplicationServices.Document doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Itjp.Ijcad.DatabaseServices.Database database = doc.Database;

                // 起動確認
                if (!IsStartUp(doc, "シンボル属性", DrawKind.Symbol)) return;

                // These start as empty defaults, so if the reading transaction fails, any value
                // not yet read reaches the dialog unchanged.
                System.Collections.Generic.Dictionary<string, AttributeField> existAtts = new System.Collections.Generic.Dictionary<string, AttributeField>();
                System.Collections.Generic.IList<string> layers = new List<string>();
                System.Collections.Generic.IList<string> txtStyles = new List<string>();
                PageSymbolXDataIO xdataIO = new PageSymbolXDataIO("2015071701");

                using (var tr = doc.TransactionManager.StartTransaction())
                {
                    try
                    {
                        DwgInfoUtils.SetLayerFreezeAll(tr, database);
                        AttributeFactory factory = new AttributeFactory();
                        existAtts = factory.GetExistAttributesInDwg(database, tr);
                        layers = DwgInfoUtils.GetLayerNames(tr, database);
                        txtStyles = DwgInfoUtils.GetTextStyleNames(tr, database);

                        DwgInfoUtils.ReadBlockFormDwg(tr, database, System.IO.Path.Combine(SystemManager.Instance.AppDir, "Template", "DWG", "Template.dwg"));

                        // Replaces the default holder created above with the one loaded from the
                        // drawing dictionary.
                        xdataIO = DwgDictionaryUtils.LoadPageSymbolDictionary(database);

                        tr.Commit();

                    }
                    catch (System.Exception ex)
                    {
                        tr.Abort();
                        Message.Error(ex);
                    }
                }

                FormCreateSymbol fm = new FormCreateSymbol(layers, txtStyles, existAtts, xdataIO);
                fm.ShowDialog();
                // Any other Result leaves the drawing unchanged.
                switch (fm.Result)
                {
                    case FormCreateSymbol.FormResult.InsertAttribute:
                        using (var tr = doc.TransactionManager.StartTransaction())
                        {
                            // ok starts false, so an exception in either step aborts the
                            // transaction in finally before the exception reaches the outer
                            // handler.
                            bool ok = false;
                            try
                            {
                                ok = DwgDictionaryUtils.SavePageSymbolDictionary(tr, doc.Database, fm.InsertXDatas);
                                Itjp.Ijcad.EditorInput.Editor ed = doc.Editor;
                                // With &=, the transaction commits only if both the dictionary
                                // save and the insertion succeed. The insertion still runs, and
                                // the user is still asked for a point, even when the save returned
                                // false.
                                ok &= insertAttributes(tr, doc.Database, ed, fm.InsertAtts);
                            }
                            finally
                            {
                                if (ok)
                                    tr.Commit();
                                else
                                    tr.Abort();
                            }
                        }
                        break;

                    case FormCreateSymbol.FormResult.InsertPoint:
                        using (var tr = doc.TransactionManager.StartTransaction())
                        {

                            bool ok = false;
                            try
                            {
                                Itjp.Ijcad.EditorInput.Editor ed = doc.Editor;
                                // Cancelling the point prompt returns false, which aborts the
                                // transaction.
                                ok = insertAttributes(tr, doc.Database, ed, fm.InsertAtts);
                            }
                            finally
                            {
                                if (ok)
                                    tr.Commit();
                                else
                                    tr.Abort();
                            }
                        }
                        break;
                }

            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("シンボル作成", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "シンボル作成", ex.Message);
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
        public static bool insertAttributes(Itjp.Ijcad.DatabaseServices.Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, Itjp.Ijcad.EditorInput.Editor ed, System.Collections.Generic.IEnumerable<AttributeField> insertAtts)
        {
            Itjp.Ijcad.Geometry.Point3d sp;
            // The prompt repeats until a point is picked. Cancel returns false, and other non-OK
            // statuses prompt again.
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

            // The picked point is flattened to Z 0 before the layout.
            Itjp.Ijcad.Geometry.Point3d pos = new Itjp.Ijcad.Geometry.Point3d(sp.X, sp.Y, 0);
            return insertAttributes(tr, db, pos, insertAtts);
        }

        /// <summary>
        /// For callers that already have a point: the attributes go into the record whose id
        /// GetBlockTableRecordId returns, opened for write within tr.
        /// </summary>
        public static bool insertAttributes(Itjp.Ijcad.DatabaseServices.Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, Itjp.Ijcad.Geometry.Point3d pos, System.Collections.Generic.IEnumerable<AttributeField> insertAtts)
        {
            Itjp.Ijcad.DatabaseServices.ObjectId table = DwgInfoUtils.GetBlockTableRecordId(db);
            Itjp.Ijcad.DatabaseServices.BlockTableRecord rec = tr.GetObject(table, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite) as Itjp.Ijcad.DatabaseServices.BlockTableRecord;
            return insertAttributes(tr, db, rec, pos, insertAtts);
        }

        /// <summary>
        /// Creates the attributes in the given record, placing each one relative to pos, and
        /// returns whatever CreateAttributes returns.
        /// </summary>
        public static bool insertAttributes(Itjp.Ijcad.DatabaseServices.Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, Itjp.Ijcad.DatabaseServices.BlockTableRecord rec, Itjp.Ijcad.Geometry.Point3d pos, System.Collections.Generic.IEnumerable<AttributeField> insertAtts)
        {
            AttributeFactory factory = new AttributeFactory();

            // pos is captured and reassigned on each call, so the column follows the order in
            // which CreateAttributes invokes the action.
            System.Action<AttributeField> action = (att) =>
            {
                double height;
                // A missing or zero height falls back to the text style's height. The chosen
                // height is then written back onto the attribute.
                if (att.Height == null || att.Height == 0)
                {
                    height = DwgInfoUtils.GetTextHeight(tr, db, att.TextStyle);
                }
                else
                {
                    height = att.Height.Value;
                }
                att.Height = height;

                var p = att.Position;
                // The attribute's stored Y serves only as a step multiplier. A Y within the point
                // tolerance of zero counts as 1. For example, with height 2, Y 0 moves the next
                // row down 2.25, Y -1 moves it up 2.25, and Y 2 moves it down 4.5.
                var dir = System.Math.Abs(p.Y) < Itjp.Ijcad.Geometry.Tolerance.Global.EqualPoint ? 1 : p.Y;
                // X keeps the attribute's own offset from pos, while Y and Z come from the current
                // row, replacing the stored Y.
                att.Position = new Itjp.Ijcad.Geometry.Point3d(p.X + pos.X, pos.Y, pos.Z);
                pos = new Itjp.Ijcad.Geometry.Point3d(pos.X, pos.Y - (height + 0.25) * dir , 0);
            };

            return factory.CreateAttributes(tr, db, rec, insertAtts, action);
        }

        #endregion
    }
}
