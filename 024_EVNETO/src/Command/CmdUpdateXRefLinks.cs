/*
 * Implements UpdateXRefLinks and its batch variant for the pages selected in the project tree. For
 * an interactive run it first checks open files and saves the open pages; a batch run skips both
 * and passes IsBatch to the page selection. XRefAttributeManager.UpdateAllXRefLinks refreshes the
 * links, and then InternalExecute redraws contact tables on each page that holds parent symbols.
 * Pages whose link update failed are listed afterwards. InternalExecute is public and static, so
 * it can also run without the command, returning the number of tables shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.DatabaseServices;
using Document = Itjp.Ijcad.ApplicationServices.Document;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using EVNETO.ProjectObject;

namespace EVNETO.Command
{
    public class CmdUpdateXRefLinks : BaseCommand
    {
        [CommandMethod("EVNETO", "UpdateXRefLinks", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (Init() == false)
                {
                    return;
                }

                Document doc = Application.DocumentManager.MdiActiveDocument;

                var selected = SystemManager.Instance.ProjectTreeManager.GetSelectedPages(this.IsBatch, null);
                // A null or empty selection stops the command with a message.
                if (selected == null || selected.Any() == false)
                {
                    Message.Error("対象の図面を選択してください。");
                    return;
                }

                var pageIds = selected.Select(id => id.Id).ToList();

                // A batch run skips the open-file check and the save.
                if (false == this.IsBatch)
                {
                    // ファイルオープン状態確認
                    if (ProjectMenuCommandUtils.ConfirmFileOpened() == false)
                    {
                        SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、XRefLink一括更新処理中断");
                        return;
                    }

                    int opened = BatchSaveUtils.SaveOpenedPagesInCurrentProject();

                    SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", opened);
                }

                doc.Editor.WriteMessage("\nXRefLink一括更新処理実行中...");

                IEnumerable<long> errors = null;
                // Returns, through errors, the ids of pages whose link update failed; these are
                // reported only after the contact tables are refreshed.
                XRefAttributeManager.UpdateAllXRefLinks(pageIds, out errors, isSaveAll: true);
                // Runs even when some pages failed, with the current UCS, updateOnly true and no
                // message box; the returned count is not used here.
                CmdUpdateXRefLinks.InternalExecute(pageIds, doc.Editor.CurrentUserCoordinateSystem);

                if (errors != null && errors.Any())
                {
                    ProjectMenuCommandUtils.ShowErrorDialogForPages("次のページのXREFLINK更新に失敗しました", errors);
                }

                doc.Editor.WriteMessage("\nXRefLink一括更新処理終了");
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("XRefLink更新処理", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[] { "XRefLink更新処理", ex.Message });
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>
        /// Returns the total number of contact tables shown over all pages, or 0 when no parent
        /// symbols exist. E.g. one page with 3 tables and another with 0 gives a count of 3 and a
        /// pageCount of 1.
        /// </summary>
        public static int InternalExecute(IEnumerable<long> pageIds, Matrix3d cs, bool updateOnly = true, bool showMsgBox = false)
        {
            SystemManager.Instance.LOGGER.InfoFormat("対象ページ数 = {0}", pageIds.Count());

            var workDbPath = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;
            var tableManager = new ContactTableManager(workDbPath);
            tableManager.UpdateOnly = updateOnly;

            var parentSymbolGroups = tableManager.QueryAllParentSymbols(pageIds);
            if (parentSymbolGroups == null || parentSymbolGroups.Count() == 0)
            {
                SystemManager.Instance.LOGGER.Info("親シンボル無し → 処理不要");
                return 0;
            }

            // Groups only the records flagged IsParent by page id, so each page's parent symbol
            // handles can be fetched in one lookup.
            var dicPageParentSymbol = parentSymbolGroups.SelectMany(group => group.GetRecords())
                                                        .Where(rec => rec.IsParent == true)
                                                        .ToLookup(rec => rec.PageNodeId);

            SystemManager.Instance.LOGGER.InfoFormat("親回路シンボルを含む対象ページ数 = {0}", dicPageParentSymbol.Count());


            int count = 0;
            int pageCount = 0;
            // Walks every page transaction in the work DB, but acts only on pages found in the
            // lookup.
            foreach (var tran in PageTransactionManager.GetForAllPages(workDbPath, 7))
            {
                var pageId = tran.PageNodeId;
                if (dicPageParentSymbol.Contains(pageId))
                {
                    var styleType = WorkDbTool.GetStyleType(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB, pageId);

                    var handles = dicPageParentSymbol[pageId].Select(rec => rec.Handle).ToList();

                    SystemManager.Instance.LOGGER.InfoFormat("ページ中接点表更新 : pageId={0}, parentCount={1}", pageId, handles.Count());

                    // The second argument is true when the page style's ContactTablePageType is
                    // nonzero.
                    tableManager.SetStyleOfContactTable(tran.Page.StyleContactTable, styleType.ContactTablePageType != 0);

                    // Stays -1 in the log below if Execute never runs the callback.
                    int cnt = -1;
                    // The callback returns true only when at least one table was shown, and only
                    // then adds to count and pageCount.
                    tran.Execute((tran_, db_, pageNodeId_) => {
                        SystemManager.Instance.LOGGER.DebugFormat("PageNodeId={0}", pageNodeId_);
                        cnt = tableManager.ShowContactTables(tran_, db_, cs, pageNodeId_, handles);
                        if (0 < cnt) {
                            count += cnt;
                            pageCount++;
                            return true;
                        } else {
                            return false;
                        }
                    });

                    SystemManager.Instance.LOGGER.InfoFormat("ページ中接点表更新終了 : pageId={0}, count={1}", pageId, cnt);
                }
            }

            // Runs once, after all pages have been processed.
            tableManager.UpdateAssignedSymbols(workDbPath);

            if (showMsgBox) {
                string msg = string.Format("{0}件の接点表を表示／更新しました\n（対象ページ数：{1}）", count, pageCount);
                SystemManager.Instance.LOGGER.Info(msg);
                System.Windows.Forms.MessageBox.Show(msg);
            }

            return count;
        }
    }


    /// <summary>
    /// Batch entry point; it sets IsBatch before the shared command body runs, so the interactive
    /// check and save are skipped.
    /// </summary>
    public class CmdUpdateXRefLinksBatch : CmdUpdateXRefLinks
    {
        [CommandMethod("EVNETO", "UpdateXRefLinksBatch", CommandFlags.Session)]
        public override void OnCommand()
        {
            this.IsBatch = true;
            base.OnCommand();
        }
    }
}
