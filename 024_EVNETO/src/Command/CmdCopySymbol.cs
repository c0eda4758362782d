/*
 * Implements the CopySymbol command, which places copies of a picked page symbol, repeatedly while
 * the insert step asks to continue. After a source symbol is picked, the insert executor matching
 * its type name is fetched and switched to copy mode. Each round runs BeforeInsert and DoInsert.
 * For Watari executors the round also wraps the insert and the wire number update in one document
 * transaction, which is aborted if the update reports an error. Wire widths and locks are then
 * refreshed, and in continuous mode the symbol just inserted becomes the next source. A tracker
 * obtained before the first insert decides at the end which connected pages are updated.
 */
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using System;
using log4net;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// シンボル複写配置コマンド
    /// </summary>
    public class CmdCopySymbol : PageCommand
    {
        /// <summary>
        /// Returns false only when the prompt is cancelled. Otherwise it returns true, with
        /// srcSymbol null when the selection was empty, held no object after the lock-layer filter,
        /// or gave no page symbol, so the caller prompts again.
        /// </summary>
        private bool GetSourceSymbol(Document doc, Editor editor, out PageSymbol srcSymbol)
        {
            // コピー元シンボルの選択
            var selector = new UsePickOrPromptSelector(editor);
            selector.MessageForAdding = "\nシンボルの選択:";
            SelectionSet resSet = selector.GetSelection(true);
            if (resSet == null)
            {
                // キャンセルの時は、処理を終了する
                srcSymbol = null;
                return false;
            }
            else if (resSet.Count == 0)
            {
                // 左クリックでcount0で戻ってきて　外側で表示 
                srcSymbol = null;
                return true;
            }
            ObjectId[] objIds = null;
            PageSymbol resultSymbol = null;

            PageTransactionManager.GetForCurrentPage(doc, _pageInfo).ReadThrowOnError((tran, db, pageId) =>
            {
                // 選択したシンボルがロック図面枠のレイヤに含まれていない事をチェック
                objIds = DwgInfoUtils.GetLockLayerObjectIDs(tran, resSet.GetObjectIds());
                // An empty filtered list leaves resultSymbol null, which the caller turns into
                // another prompt.
                if (objIds.Count() < 1) // ロック図面枠の場合は処理を強制終了
                {
                    SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（ロック画層？） : handle={0}",resSet.GetObjectIds()[0].Handle );
                    resultSymbol = null;
                    return true;
                }

                var symbol = new PageObjectFactory(tran, db, pageId);
                var srcId = objIds[0];

                // Only the first remaining id is used. A null from the factory is logged and also
                // leads to a new prompt.
                resultSymbol = symbol.GetPageSymbol(srcId);

                if (resultSymbol == null)
                {
                    SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（対象シンボル以外？） : handle={0}", srcId.Handle);
                }
                return true;
            });

            srcSymbol = resultSymbol; //　成功しても失敗してもここで登録
            return true;
        }

        private void OnExit()
        {
            Exit();
        }

        /// <summary>
        /// コマンド
        /// </summary>
        [CommandMethod("EVNETO", "CopySymbol", CommandFlags.UsePickSet | CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                Document doc = Application.DocumentManager.MdiActiveDocument;
                Editor editor = doc.Editor;
                var filter = DwgInfoUtils.GetLockLayersFilterString(doc.Database);

                // The tracker is obtained before any insertion and evaluated after the loop. A
                // non-null page list from Evaluate triggers ConnectedPageUpdater.
                var tracker = WatariSymbolTracker.GetTracker(doc, _pageInfo);

                // コピー元シンボルを選択する
                PageSymbol symbol;
                // Repeats on empty or unusable picks and ends the command on cancel.
                while (true)
                {
                    if (!GetSourceSymbol(doc, editor, out symbol))
                    {
                        SystemManager.Instance.LOGGER.WarnFormat("複写配置コマンド処理中断");
                        return;
                    }
                    if (symbol == null)
                    {
                        continue;
                    }
                    break;
                }

                // コピー元シンボルを挿入できるかを確認
                var executor = SymbolInsertExecutor.GetInsertExecutor(symbol.GetType().Name, _pageInfo);
                // The executor is looked up by the runtime type name of the source symbol. Types
                // whose executor reports IsDuplicatable as false are refused with a message box.
                if (!executor.IsDuplicatable())
                {
                    SystemManager.Instance.LOGGER.WarnFormat("シンボル複写配置不可、処理終了：type={0}", symbol.GetType().Name);
                    System.Windows.Forms.MessageBox.Show("複写配置対象外のシンボルです");
                    return;
                }
                // Set once before the loop, so every round of continuous placement runs in copy
                // mode.
                executor.IsCopyMode = true;

                string errorMessage = null;
                // tranNum numbers the transactions in the log and advances only after a commit.
                var tranNum = 1;
                while (true) // 連続して挿入を行うためのループ
                {
                    SymbolInsertExecutor.SymbolInsertResult result = null;

                    // Cleared each round, so the rollback, refresh and stop checks below see only
                    // this round's error.
                    errorMessage = null;

                    WatariSymbol watari = null;
                    // Only Watari executors open a document transaction; for other symbols tran is
                    // null and the using statement skips disposal. Leaving the block by break
                    // disposes the transaction without calling Commit.
                    using (var tran = (executor.IsWatari() ? doc.TransactionManager.StartTransaction() : null))
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("-- シンボル複写配置 -- BEGIN TRANSACTION ({0}) --", tranNum);

                        if (!executor.BeforeInsert(doc, editor))
                        {
                            SystemManager.Instance.LOGGER.Warn("シンボル複写配置：前処理での処理終了");
                            break;    // キャンセル
                        }

                        // DoInsert runs inside a UCSReseter scope, which is disposed before the
                        // result is examined.
                        using (new UCSReseter(editor))
                        {
                            result = executor.DoInsert(doc, editor, symbol);
                        }
                        // IsOk false ends the loop with no error message, so no error is shown and
                        // only the tracker check follows.
                        if (!result.IsOk)
                        {
                            SystemManager.Instance.LOGGER.Info("シンボル複写配置：属性編集キャンセルによる処理終了");
                            break;    // キャンセル
                        }

                        if (executor.IsWatari())
                        {
                            CurrentPageTransaction.ExecuteThrowOnError((pageTran, db, pageId) =>
                            {
                                var symbolFactory = new PageObject.PageObjectFactory(pageTran, db, pageId);

                                // The inserted symbol is fetched again by its handle. If it is not
                                // a WatariSymbol, the lambda returns with no error and watari
                                // stays null, so the segment refresh path is used below.
                                watari = symbolFactory.GetPageSymbol(
                                    DwgInfoUtils.ToObjectId(db, result.InsertedSymbolHandle)) as WatariSymbol;
                                if (watari == null)
                                {
                                    return true;
                                }

                                // シンボルの属性取得
                                WireNoSymbol wireNo = null;
                                // The first modified segment that carries a wire number symbol
                                // supplies it. When none does, no wire number is attached and only
                                // the update call below runs.
                                if (result.ModifiedSegments != null && result.ModifiedSegments.Any())
                                {
                                    foreach (var seg in result.ModifiedSegments)
                                    {
                                        wireNo = seg.GetWireNoSymbol(pageTran, db);
                                        if (wireNo != null)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (wireNo != null)
                                {
                                    watari.SetWireNoSymbol(pageTran, db, wireNo);
                                    watari.AppSave(pageTran, db);
                                }
                                // A non-empty message marks the round as failed. It causes the
                                // abort below, skips the wire refresh, stops the loop and is shown
                                // after the loop.
                                errorMessage = WireNoUtils.UpdateWatariSymbolWireNo(pageTran, db, 
                                                                                    pageId,
                                                                                    editor,
                                                                                    watari);
                                return true;
                            });
                        }

                        // Commit or abort is decided only here, after the page transaction above
                        // has finished.
                        if (tran != null)
                        {
                            if (!string.IsNullOrWhiteSpace(errorMessage))
                            {
                                SystemManager.Instance.LOGGER.WarnFormat("線番情報更新不可、ロールバック実行 : handle={0}, msg={1}",
                                                                     result.InsertedSymbolHandle, errorMessage);
                                tran.Abort();
                                SystemManager.Instance.LOGGER.WarnFormat("-- シンボル複写配置 -- ABORT TRANSACTION ({0}) --", tranNum);
                            }
                            else
                            {
                                tran.Commit();
                                SystemManager.Instance.LOGGER.InfoFormat("-- シンボル複写配置 -- END TRANSACTION ({0}) --", tranNum);
                                ++tranNum;
                            }
                        }
                    }

                    if (string.IsNullOrWhiteSpace(errorMessage))
                    {
                        // For a Watari only the Watari itself is refreshed; otherwise the segments
                        // changed by the insert are refreshed. A null list skips the refresh.
                        IEnumerable<WireElement> wires = watari == null ? result.ModifiedSegments : new WatariSymbol[1] { watari };
                        if (wires != null) // 線の線幅、ロックを更新する
                        {
                            SymbolEditTool.UpdateWireInfos(doc, editor, _pageInfo, wires, filter);
                        }
                    }

                    // The loop continues only when the executor asks to continue and no error
                    // occurred.
                    if (!result.IsContinue ||
                        !string.IsNullOrWhiteSpace(errorMessage)) // もう配置しないのならば処理終了
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("シンボル複写配置 : 配置終了");
                        break;
                    }
                    else // 連続配置モードの時、１つのTransactionによる操作完了
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("シンボル複写配置 : 連続配置モード、処理続行");
                        PageSymbol nextSymbol = null;
                        // In continuous mode the symbol just inserted, found by its handle,
                        // becomes the source of the next copy, so each copy is taken from the
                        // previous one.
                        CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) => 
                        {
                            var symbolFactory = new PageObjectFactory(tran, db, pageId);
                            nextSymbol = symbolFactory.GetPageSymbol(
                                DwgInfoUtils.ToObjectId(db, result.InsertedSymbolHandle));
                            return true;
                        });

                        // If that lookup fails the loop ends, and the tracker check below still
                        // runs.
                        if (nextSymbol == null)
                        {
                            SystemManager.Instance.LOGGER.ErrorFormat("連続配置のための参照元シンボル取得失敗 : handle={0}", result.InsertedSymbolHandle);
                            break;
                        }
                        symbol = nextSymbol;
                    }
                }

                // The error is shown only after the loop, once the document transaction has been
                // aborted and disposed.
                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    Message.Error(errorMessage);
                }

                var pageListForUpdate = tracker.Evaluate();
                if (pageListForUpdate != null)
                {
                    SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    ConnectedPageUpdater.ExecuteCommand(doc, pageListForUpdate, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged as fatal and shown with its message; OnExit then runs
                // from finally.
                SystemManager.Instance.LOGGER.Fatal("シンボル複写配置", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}",
                                    "シンボル複写配置", ex.Message);
            }
            finally
            {
                OnExit();
            }
        }
    }
}
