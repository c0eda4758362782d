/*
 * Pastes circuit content from the per-page clipboard drawing into the current page, then repairs
 * the wiring around it. If Init fails or there is no current page, the command falls back to the
 * plain PASTECLIP command instead. After the paste, each returned segment is checked for merging
 * with neighbouring segments. Junction nodes are then redrawn over the pasted and merged segments,
 * and wire info is updated for the merged ones. If that update fails, the paste is undone with
 * UNDO 1; otherwise the tracker fetched before the paste decides whether connected pages are
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    /// <summary>
    /// 回路のコピー＆貼り付けコマンド
    /// </summary>
    public class CmdPasteCircuit : PageCommand
    {
        /// <summary>
        /// Passes the paste to the built-in PASTECLIP command through the command line instead of
        /// handling it here.
        /// </summary>
        private void DefaultPaste()
        {
            SystemManager.Instance.LOGGER.Info("非IJE図面：通常の貼り付け処理実行");
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute(".PASTECLIP ", true, false, true);

        }

        /// <summary>
        /// コマンドエントリーポイント
        /// </summary>
        [CommandMethod("EVNETO", "PasteCircuit", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                _showWarningMessage = false;
                if (!Init())
                {
                    // 非IJE図面
                    DefaultPaste();
                    return;
                }

                // _pageInfo is read again from the project tree. If there is no current page, the
                // default paste is used.
                _pageInfo = SystemManager.Instance.ProjectTreeManager.CurrentPage();
                if (_pageInfo == null)
                {
                    DefaultPaste();
                    return;
                }

                // The clipboard drawing is looked up by page id. A null result means nothing is
                // available to paste, and the command ends without falling back to PASTECLIP.
                var clipBoardDwg = ClipboardDwgManager.GetClipboardDwg(_pageInfo.Id.Id);
                if (clipBoardDwg == null)
                {
                    SystemManager.Instance.LOGGER.Debug("CLIPBOARD IS EMPTY");
                    // クリップボードが空の場合、「貼り付け」操作が出来ないためここでは何もしない               
                    return;
                }
                else
                {
                    SystemManager.Instance.LOGGER.DebugFormat("CLIPBOARD PATH : {0}", clipBoardDwg.Path);
                }

                var doc = Application.DocumentManager.MdiActiveDocument;

                var ed = doc.Editor;

                // Fetched before the paste so that its Evaluate result, after the redraw, decides
                // whether connected pages are updated.
                var symbolTracker = WatariSymbolTracker.GetTracker(doc, _pageInfo);

                IEnumerable<string> segmentHandles = null;

                SystemManager.Instance.LOGGER.Info("回路コピー処理実行");

                // Returns handles of the pasted segments. A null result skips the merge and redraw
                // step entirely.
                segmentHandles = clipBoardDwg.PasteObjectsToCurrentPage(doc.Database, ed);

                if (segmentHandles != null)
                {
                    if (!RedrawSegments(doc, segmentHandles))
                    {
                        SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                        // A failed wire-info update undoes one step through the command line. The
                        // connected-page check below is then skipped.
                        doc.SendStringToExecute(".UNDO 1 ", true, false, false);
                        return;
                    }
                }


                if (symbolTracker.Evaluate() is IEnumerable<string> connected)
                {
                    SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    ConnectedPageUpdater.ExecuteCommand(doc, connected, null);
                }
            }
            catch (System.Exception e)
            {
                SystemManager.Instance.LOGGER.Fatal("回路コピー", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "回路コピー", e.Message);
            }
            finally
            {
                this.Exit();
            }
        }

        /// <summary>
        /// Merges pasted segments with adjoining ones where needed, redraws junction nodes, and
        /// updates wire info. Returns false only when the info update reports a negative count.
        /// </summary>
        bool RedrawSegments(Document doc, IEnumerable<string> segmentHandles)
        {
            SystemManager.Instance.LOGGER.InfoFormat("セグメント再描画 : count={0}", segmentHandles.Count());

            var ed = doc.Editor;

            IEnumerable<TypedValue> filterValues = null;
            CurrentPageTransaction.ReadThrowOnError((_, db, pageId) => {
                filterValues = DwgInfoUtils.GetLockLayersFilterString(db);
                return true;
            });

            // The lock-layer filter is built once and shared by every merger search.
            var filter = new SelectionFilter(filterValues.ToArray());

            var mergedHandles = new List<IEnumerable<string>>();

            foreach (string handle in segmentHandles)
            {
                // Each handle is processed in its own transaction. Handles that do not resolve to
                // a Segment are skipped, and so are segments whose merger is null or does not
                // require a merge.
                CurrentPageTransaction.ExecuteThrowOnError((tran, db, _1) =>
                {
                    var factory = new PageObjectFactory(tran, db, _pageInfo.Id.Id);

                    var seg = factory.GetWireElement(DwgInfoUtils.ToObjectId(db, handle)) as Segment;
                    if (seg == null)
                    {
                        return true;
                    }

                    var merger = SegmentMerger.SearchAndCreateSegmentMerger(tran, db, ed, _pageInfo, filter, seg);
                    if (merger != null && merger.IsRequireMerge())
                    {
                        var list = merger.MergeAll(tran, db);
                        if (list != null)
                        {
                            mergedHandles.Add(list);
                        }
                    }

                    return true;
                });
            }

            SystemManager.Instance.LOGGER.Debug("交点ノード再描画実行");

            // Union drops duplicates, so a handle that is both pasted and returned by a merge is
            // rendered once. For example, merged {A,B} and pasted {B,C} give A,B,C.
            var mergedSeg = mergedHandles.SelectMany(h => h);
            mergedSeg = mergedSeg.Union(segmentHandles);

            var tool = new WireNodeRenderer(_pageInfo, filterValues);
            int nodeCount = tool.RenderNodes(doc, mergedSeg);

            SystemManager.Instance.LOGGER.InfoFormat("交点ノード再描画 : count={0} （対象セグメント数={1}", nodeCount, mergedSeg.Count());

            var infoUpdater = new WireInfoUpdater(_pageInfo, filterValues);
            // Wire info is updated only for handles returned by merges, not for pasted segments
            // that needed no merge.
            var updateHandles = mergedHandles.SelectMany(list => list);
            string errorMessage = null;
            int fillCount = infoUpdater.ExecuteUpdate(doc, updateHandles, ref errorMessage);

            SystemManager.Instance.LOGGER.InfoFormat("配線情報コピー : count={0}", fillCount);
            // A negative count means the update could not run. The message is shown, and returning
            // false makes the caller undo the paste.
            if (fillCount < 0)
            {
                SystemManager.Instance.LOGGER.WarnFormat("配線情報の更新実行不可、操作キャンセル : {0}", errorMessage);
                System.Windows.Forms.MessageBox.Show(errorMessage);
                return false;
            }

            return true;
        }
    }
}
