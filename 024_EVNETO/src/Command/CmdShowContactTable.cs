/*
 * Shows the contact table for one parent circuit symbol chosen by the user. InternalExecute takes
 * the first selected object and, inside a page transaction, resolves it to a CircuitSymbol, either
 * directly or through the parent handle stored on a selected contact table symbol. The transaction
 * records either the symbol or an error text in captured locals. After the transaction the drawing
 * is saved, and CreateContactTable builds the table through ContactTableManager and then updates
 * the assigned-symbol data for the project working folder. Error texts are shown in a message box
 * only after the transaction has finished.
 */
using System;
using System.Windows.Forms;

using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 接点表表示（回路シンボルを選択して個別に実施する）
    /// </summary>
    public class CmdShowContactTable : PageCommand
    {
        [CommandMethod("EVNETO", "ShowContactTable", CommandFlags.UsePickSet | CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                InternalExecute();
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("接点表表示（単独）", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "接点表表示（単独）", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>
        /// 接点表をEditorを使って表示する。
        /// </summary>
        private bool InternalExecute()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            // Uses the pickfirst set if there is one, otherwise prompts. When several objects are
            // selected only the first ObjectId is used. A null or empty selection returns false
            // without any message.
            SelectionSet ss = new UsePickOrPromptSelector(ed) { MessageForAdding = "\n親シンボルまたは接点表の選択:" }.GetSelection(true);
            if (ss == null || ss.Count <= 0)
            {
                return false;
            }
            ObjectId objId = ss.GetObjectIds()[0];

            bool createTable = false;
            string errmsg = null;
            CircuitSymbol circuit = null;
            // The lambda returns true on every path, including rejections. The outcome travels out
            // through createTable, errmsg and circuit instead.
            CurrentPageTransaction.Execute((Transaction tran, Database db, long pageId) =>
            {
                // クリック位置を含む回路シンボルを取得
                PageObjectFactory objFactory = new PageObjectFactory(tran, db, _pageInfo.Id.Id);
                PageSymbol obj = objFactory.GetPageSymbol(objId);

                if (obj == null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("非回路シンボル : handle={0}", objId.Handle);

                    // 接点表シンボルを選択した場合は親回路シンボルを検索する
                    ContactTableSymbol contactTable = ContactTableSymbol.GetSymbol(tran, db, objId);
                    // A contact table leads back to its parent only when it has a non-empty
                    // ParentSymbolHandle. The parent is accepted only if it is a CircuitSymbol;
                    // otherwise obj stays null and the error path below is taken.
                    if (contactTable != null && !string.IsNullOrEmpty(contactTable.ParentSymbolHandle))
                    {
                        ObjectId parentObjId = DwgInfoUtils.ToObjectId(db, contactTable.ParentSymbolHandle);
                        obj = objFactory.GetPageSymbol(parentObjId) as CircuitSymbol;
                    }

                    if (obj == null)
                    {
                        errmsg = "選択されたシンボルは接点表の表示対象外です。\n親回路シンボル、あるいは接点表シンボルを選択してください。";

                        EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（対象シンボル以外？） : handle={0}", objId.Handle);
                        createTable = false;
                        return true;
                    }

                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("接点表シンボルを選択 => 参照元回路シンボル handle={0}", obj.Handle);
                }

                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("オブジェクト選択 : handle={0}", obj.Handle);

                circuit = obj as CircuitSymbol;
                if (circuit == null)
                {
                    errmsg = "選択されたシンボル（機器シンボル）は接点表の表示対象外です。\n親回路シンボル、あるいは接点表シンボルを選択してください。";

                    EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが対象外（機器シンボル？）: handle={0}", objId.Handle);
                    createTable = false;
                    return true;
                }

                // Only parent circuit symbols get a table. A non-parent circuit still leaves
                // circuit set, so createTable is the flag that actually gates creation.
                if (circuit.IsParent)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("接点表生成可能オブジェクト : handle={0}", obj.Handle);

                    createTable = true;
                }
                else
                {
                    errmsg = "選択されたシンボル（親以外の回路シンボル）は接点表の表示対象外です。\n親回路シンボル、あるいは接点表シンボルを選択してください。";

                    EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("接点表対象外（{0}） : handle={1}", errmsg, obj.Handle);
                    createTable = false;
                }

                return true;
            });


            if (circuit != null && createTable)
            {
                // 表挿入位置指定待ちの前に図面を保存する
                EVNETOApp.SystemManager.Instance.LOGGER.Info("図面保存");
                DwgInfoUtils.SaveWithoutUpdateWindow(doc.Database);

                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("接点表生成実行 : parent={0}", circuit.Handle);
                CreateContactTable(ed.CurrentUserCoordinateSystem, circuit);
            }

            if (errmsg != null)
            {
                // errmsg is set only on the rejection paths, where createTable is false. So a
                // single run either creates a table or shows this message, never both.
                System.Windows.Forms.MessageBox.Show(errmsg);
            }

            return createTable;
        }

        /// <summary>
        /// 接点表を作成する
        /// </summary>
        private bool CreateContactTable(Matrix3d cs, CircuitSymbol parentSymbol)
        {
            string dwgDir = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;
            ContactTableManager tableManager = new ContactTableManager(dwgDir);
            // スタイルの基準をセットする
            tableManager.SetStyleOfContactTable(_pageInfo.StyleContactTable, _pageInfo.StyleType.ContactTablePageType != StyleType.ContactTablePageTypes.Local);

            CurrentPageTransaction.ExecuteThrowOnError((Transaction tran, Database db, long pageId) =>
            {
                string errmsg = string.Empty;
                // A zero result with a non-empty errmsg is the only case reported to the user, and
                // the lambda then returns false. Any other result, including zero with an empty
                // message, returns true.
                int result = tableManager.ShowContactTable(tran, db, cs, pageId, parentSymbol, ref errmsg);
                if (result == 0 && !string.IsNullOrEmpty(errmsg))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Debug(errmsg);
                    MessageBox.Show(errmsg);
                    return false;
                }

                return true;
            });

            // 割当済シンボル情報を更新する
            tableManager.UpdateAssignedSymbols(dwgDir);

            // Always true. UpdateAssignedSymbols above runs whatever the transaction lambda
            // returned, and InternalExecute ignores this value.
            return true;
        }
    }
}
