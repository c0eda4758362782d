/*
 * Edits the attributes of symbols the user picks in the active drawing, reusing the dialog and
 * write-back of CmdEditMultiSymbols. After confirming, saving open pages and taking coil and
 * device-attribute snapshots, it prompts for a selection until at least one usable symbol is
 * found. The picked symbols' distinct tags and locations become the filter for
 * CmdEditMultiSymbols.InternalExecuteCommand, with the current page passed as the selected node.
 * After a confirmed edit, the device-attribute linker always runs, and coil contacts are refreshed
 * only when IsReflectParentToChild is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

using HelperUtils = EVNETO.Command.Helper.ProjectMenuCommandUtils;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.Cabinet;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Report;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// コマンド処理
    /// </summary>
    class CmdEditSymbolFamilies : PageCommand
    {
        /// <summary>
        /// UsePickSet allows a selection made before the command starts to be used by
        /// UsePickOrPromptSelector instead of prompting.
        /// </summary>
        [CommandMethod("EVNETO", "EditSymbolFamilies", CommandFlags.UsePickSet | CommandFlags.Session)]
        public override void OnCommand ()
        {
            try 
            {
                CoilSymbolTracker tracker = null;
                if (!Init()) return;

                // Unlike CmdEditMultiSymbols there is no batch mode, so confirmation and saving of
                // open pages always happen.
                if (!HelperUtils.ConfirmFileOpened())
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、一括属性編集処理中断");
                    return;
                }

                int count = BatchSaveUtils.SaveOpenedPagesInCurrentProject();
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", count);
                
                var doc = Application.DocumentManager.MdiActiveDocument;
                Editor editor = doc.Editor;
                
                tracker = CoilSymbolTracker.GetTracker(CoilSymbolTracker.EXECUTE_TYPE.ET_ALL);

                // Covers every page in the project, because devices matched by tag and location
                // can have symbols on pages other than the current one.
                var devAttrLink = new DeviceAttributeLinker(
                    EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path,
                    ProjectUtility.GetPageNodeIds(EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path)
                );

                // Filled inside the transaction callback and read after the loop to build the
                // filter.
                var symbols = new List<PageSymbol>();
                var selectHelper = new UsePickOrPromptSelector(editor) { MessageForAdding = "\nシンボルの選択:" };

                
                // 回路シンボルまたは機器シンボルが選択されるまではループ
                while(true)
                {
                    // An empty or cancelled selection ends the command; Exit still runs in the
                    // finally block.
                    var resSet = selectHelper.GetSelection(false);
                    if (resSet == null || resSet.Count == 0)
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.Error("オブジェクトが取得できませんでした。");
                        return;
                    }
                                       
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("-- シンボル属性編集 -- BEGIN TRANSACTION --");
                    // The callback runs inside the current page's transaction; true leaves the
                    // loop, false shows a hint and prompts again.
                    if(CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) => {

                        var targetObjectIds = DwgInfoUtils.GetLockLayerObjectIDs(tran, resSet.GetObjectIds());
                        if(targetObjectIds.Any())
                        {
                            var pageObjFact = new PageObjectFactory(tran, db, pageId);

                            // Distinct stops the same symbol from being added twice when an id
                            // appears more than once.
                            foreach (ObjectId pageSymbolObjID in targetObjectIds.Distinct())
                            {
                                // オブジェクトの取得に失敗したら無視
                                var ps = pageObjFact.GetPageSymbol(pageSymbolObjID);
                                if (ps == null)
                                {
                                    EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（対象シンボル以外？） : handle={0}", pageSymbolObjID.Handle);
                                    continue;
                                }
                                // 渡り線と配線ブロック以外は全部対象とする。
                                if (!(ps is StretchCircuitSymbol) && !(ps is WatariSymbol))
                                {
                                    symbols.Add(ps);
                                }
                            }

                            // 有効な回路・機器シンボルが選択されていない場合
                            if(!symbols.Any()){
                                return false;
                            }
                        }
                        else
                        {
                            // Only the first selected handle is logged, even when several objects
                            // were picked.
                            EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（ロック画層？） : handle={0}", resSet.GetObjectIds()[0].Handle);
                            return false;
                        }
                        return true;
                    }))
                    {
                        break;
                    }else
                    {
                        MessageBox.Show("回路シンボルまたは機器シンボルを選択してください。");
                    }
                }

                // The tag and location lists are made distinct before being passed as the filter
                // for the device groups.
                bool ret = CmdEditMultiSymbols.InternalExecuteCommand(
                        new Dictionary<ConditionColumn, IEnumerable<object>>()
                        {
                            { ConditionColumn.Tag, symbols.Select(x => x.Tag).Distinct().ToArray() },
                            { ConditionColumn.Location, symbols.Select(x => x.Location).Distinct().ToArray() }
                        },
                        new[] {
                                EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(doc).Id
                        });

                if (ret)
                {
                    // Unlike CmdEditMultiSymbols, the linker update here does not depend on
                    // IsReflectParentToChild; only the coil contact update does.
                    devAttrLink.ExecuteUpdate();
                    if (tracker != null)
                    {
                        CoilContactsUpdater.ModifiedCoils = tracker.Evaluate(CoilSymbolTracker.EXECUTE_TYPE.ET_ALL);
                        if (CoilContactsUpdater.ModifiedCoils.Count > 0)
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.Info("コイル接点更新の必要有り");
                            if (CmdEditMultiSymbols.IsReflectParentToChild == true)
                            {
                                CoilContactsUpdater.ExecuteCommand(doc);
                            }
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                // Exceptions thrown by ExecuteThrowOnError or by the dialog end up here and are
                // logged and shown like those of the page-based command.
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("一括属性編集", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "一括属性編集", ex.Message);
            }
            finally
            {
                this.Exit();
            }
        }
    }
}
