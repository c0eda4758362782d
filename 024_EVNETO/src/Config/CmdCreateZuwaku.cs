/*
 * Runs the command that creates or replaces the drawing's frame (図枠) through a dialog. Any frame
 * info already stored in the active drawing is read and loaded into the form. On OK, one
 * transaction deletes the old frame if there was one, creates the new frame from the form's data,
 * zooms to the paper size and commits. A failure inside that transaction aborts it and is rethrown
 * to the outer handler, which logs it and shows it; Exit runs on every path.
 */
using System;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using ZuwakuInfo = EVNETO.PageObject.ZuwakuInfo;

namespace EVNETO.Config
{
    public class CmdCreateZuwaku : BaseCommand
    {
        /// <summary>
        /// コマンド実装部
        /// </summary>
        [CommandMethod("EVNETO", "CreateZuwaku", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                // A false Init ends the command before the document is touched, and the finally
                // block still calls Exit.
                if (!Init())
                {
                    return;
                }

                var doc = Application.DocumentManager.MdiActiveDocument;
                var db = doc.Database;
                // The command goes on only when IsStartUp accepts the active document for the
                // frame kind; otherwise it returns here.
                if (!IsStartUp(doc, "図枠", DrawKind.Zuwaku)) return;

                FormCreateZuwaku fz = new FormCreateZuwaku();
                bool exist = false;
                ZuwakuFactory factory = new ZuwakuFactory();
                ZuwakuInfo z = factory.Read(doc.Database);
                // A frame that is already present is shown in the form for editing, and exist
                // records that it must be deleted before the new one is created.
                if (z != null)
                {
                    fz.Zuwaku = z;
                    SystemManager.Instance.LOGGER.DebugFormat("アドレス線種類={0} ／ 列種類={1} ／ 行種類={2}", z.AddressLine, z.ColNumberFlg, z.RowNumberFlg);
                    exist = true;
                }
                if (fz.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // トランザクションを使って、図枠データを保存
                    using (var tr = doc.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            // The delete and the create share one transaction, so an exception in
                            // Create aborts both and the previous frame stays as it was.
                            if (exist)
                            {
                                factory.DeleteEntity(tr, db, doc.Editor);
                            }
                            factory.Create(tr, db, fz.Zuwaku);

                            // The zoom window runs from the origin to the paper's far corner; for
                            // example, width 420 and height 297 give (420, 297, 0).
                            Point3d pt = new Point3d(fz.Zuwaku.PaperWidth, fz.Zuwaku.PaperHeight, 0);
                            ViewUtility.ZoomExt(db, Point3d.Origin, pt);   //ZoomExtしとく

                            tr.Commit();
                        }
                        catch
                        {
                            // The exception is rethrown after the abort so the outer catch can log
                            // it and report it to the user.
                            tr.Abort();
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("図枠作成", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "図枠作成", ex.Message);
            }
            finally
            {
                Exit();
            }
        }
    }
}
