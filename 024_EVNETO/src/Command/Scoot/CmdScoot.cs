/*
 * Implements three interactive scoot commands for the current page: one picks a single wire
 * segment or circuit symbol, one takes a selection of block references, and one takes a selection
 * of lines. Each command reads the lock-layer filter once, then loops: prompt, build a
 * ScootExecutor in a read transaction, let the user drag, and apply the move in a write
 * transaction while LocationFactory records symbol locations before and after. After each applied
 * move, wire nodes are refreshed and redrawn, wire info is filled or cleared for the resulting
 * segment handles, and DeleteWireNoSymbols removes the executor's wire-number symbols. A negative
 * wire-info result queues an UNDO and ends the command. A normal exit instead lets the tracker
 * decide whether connected pages are updated.
 */
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Command.Scoot
{
    /// <summary>
    /// スクートコマンド
    /// </summary>
    public class CmdScoot : Common.Page.PageCommand
    {
        /// <summary>
        /// スクートコマンド
        /// </summary>
        [CommandMethod("EVNETO", "Scoot", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            // Declared outside the try so the finally block can dispose it whatever happens. It
            // stays null when Init fails, which is why the finally block uses the null-conditional
            // call.
            Common.Utility.UCSReseter? ucsReseter = null;
            try
            {
                // Returning here still runs the finally block, so Exit is called even when Init
                // fails.
                if (!this.Init())
                    return;

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                var ed = doc.Editor;

                // Created only after the editor is known. Disposed in finally on every exit path,
                // including exceptions and the rollback return.
                ucsReseter = new(ed);

                // Obtained before any edit in this run. Its Evaluate call after the loop decides
                // whether connected pages must be updated.
                var watariTracker = WatariSymbolTracker.GetTracker(doc, this._pageInfo);

                // Filled once by the read transaction below. The same value is then reused by
                // every executor, renderer and wire info updater in the loop.
                IEnumerable<TypedValue>? filterValues = null;
                // A single factory serves all iterations. The before-move snapshot it returns is
                // handed back to AfterChangeLocationFromSymbol in the same transaction.
                var fact = new LocationFactory();

                CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
                {
                    filterValues = Common.Utility.DwgInfoUtils.GetLockLayersFilterString(db);
                    return true;
                });

                // Set only when the wire info update fails. It sends the method down the UNDO path
                // instead of the connected-page update.
                bool rollback = false;
                // The loop ends only through a break, on cancel or on wire info failure.
                // Unsupported picks and non-OK drags go back to the prompt.
                while (true)
                {
                    var promptEntityOptions = new PromptEntityOptions("\nスクートする配線を選択:");

                    // Only lines and block references are accepted by the pick. Other entity types
                    // get the reject message below.
                    promptEntityOptions.AddAllowedClass(typeof(Line), true);
                    promptEntityOptions.AddAllowedClass(typeof(BlockReference), true);
                    promptEntityOptions.SetRejectMessage("\nスクートする配線を選択して下さい。");
                    // Entities on locked layers are refused at the prompt itself, before any
                    // executor is built.
                    promptEntityOptions.AllowObjectOnLockedLayer = false;


                    var res = Common.Interaction.UsePickOrPromptSelector.GetEntity(ed, promptEntityOptions);

                    // Cancelling here leaves the loop without rollback, so the connected-page
                    // check below still runs.
                    if (Common.Utility.Misc.IsCancel(res))
                        break;

                    // A non-cancel result with a null id simply re-prompts without any message.
                    if (res.ObjectId != ObjectId.Null)
                    {
                        ScootExecutor? executor = null;

                        #region 選択オブジェクトの情報を取得する
                        // The executor is built in a read-only transaction. The actual
                        // modification happens later in a separate write transaction.
                        CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
                        {
                            var pageObjectFactory = new PageObjectFactory(tran, db, pageId);

                            // The pick is first tried as a wire element; only a Segment yields a
                            // segment executor.
                            var wireElement = pageObjectFactory.GetWireElement(res.ObjectId);

                            if (wireElement != null)
                            {
                                if (wireElement is Segment segment)
                                    executor = SegmentScootExecutor.Create(tran, db, ed, pageId, filterValues, segment);
                            }

                            // Reached when the pick was not a Segment, or when Create gave no
                            // executor. The same id is then retried as a page symbol.
                            if (executor is null)
                            {
                                // 引出線・図記号として再取得
                                var symbol = pageObjectFactory.GetPageSymbol(res.ObjectId);

                                if (symbol != null)
                                {
                                    // Only CircuitSymbol produces an executor here. Other symbol
                                    // types leave executor null.
                                    if (symbol is CircuitSymbol circuitSymbol)
                                        executor = CircuitSymbolScootExecutor.Create(tran, db, ed, pageId, filterValues, circuitSymbol);
                                }
                            }

                            return true;
                        });
                        #endregion

                        // Null here means neither lookup produced an executor. The user is told
                        // the pick is not scootable and is prompted again.
                        if (executor is null)
                        {
                            ed.WriteMessage("\n選択したシンボルはスクート対象外です。");
                            continue;
                        }

                        // The drag runs outside any transaction, against the active document's
                        // database.
                        var resScoot = executor.Drag(doc.Database, ed);

                        // A non-OK drag never modifies anything. Cancel ends the whole command;
                        // any other status re-prompts.
                        if (resScoot.Status != PromptStatus.OK)
                        {
                            if (Common.Utility.Misc.IsCancel(resScoot))
                                break;
                            continue;
                        }

                        // ドラッグ実施
                        CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                        {
                            // Materialised into an array so the exact same symbols feed both the
                            // before snapshot and the after update.
                            var targetSymbols = executor.GetPageSymbol().ToArray();

                            // Must run before Execute moves anything, otherwise the recorded
                            // locations would already be the moved ones.
                            var befores = fact.BeforChangeLocationFromSymbolMove(tran, db, this._pageInfo.Id.Id, targetSymbols);

                            // Location records are updated only when Execute reports success. The
                            // transaction lambda returns true either way.
                            if (executor.Execute(tran, db, ed))
                            {
                                fact.AfterChangeLocationFromSymbol(tran, db, this._pageInfo.Id.Id, targetSymbols, this._pageInfo.Location, befores);
                            }

                            return true;
                        });

                        // Logged and followed by node and wire info processing even when Execute
                        // returned false.
                        Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("スクート実施完了");

                        // 必要であれば配線ノードの描画対象のセグメントを処理（移動後の移動先のセグメントに対して処理）
                        var renderer = new WireNodeRenderer(this._pageInfo, filterValues, true);
                        // ページ内の配線ノードをリフレッシュする必要がある
                        renderer.RefreshNodesInPage(doc);
                        // 実際に描画処理する
                        renderer.RenderNodes(doc, executor.ResultSegmentHandles.SelectMany(list => list));
                        
                        // ResultSegmentHandles is a sequence of handle lists; flattening gives one
                        // handle sequence for the wire info update.
                        var handles = executor.ResultSegmentHandles.SelectMany(list => list);

                        // 線番情報更新
                        var wiref = new WireInfoUpdater(this._pageInfo, filterValues);
                        
                        // The result is an integer status, where any negative value means the
                        // update could not be done.
                        var resWiref = wiref.ExecuteFillOrClear(doc, handles, true);

                        Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("配線情報コピー [{0}]", resWiref);

                        // On failure the loop is left immediately, so DeleteWireNoSymbols is
                        // skipped for this scoot.
                        if (resWiref < 0)
                        {
                            Common.EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("配線情報の更新実行不可、操作キャンセル");

                            System.Windows.Forms.MessageBox.Show("配線情報の更新失敗、操作キャンセル");

                            rollback = true;
                            break;
                        }

                        // Runs only after a successful wire info update, in its own write
                        // transaction.
                        DeleteWireNoSymbols(executor, ed);
                    }
                }

                // The rollback path queues a single UNDO step through SendStringToExecute and
                // returns. The connected-page update below is therefore never reached.
                if (rollback)
                {
                    Common.EVNETOApp.SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                    doc.SendStringToExecute(".UNDO 1 ", true, false, false);
                    return;
                }

                // 指定なしの場合は本図面・引数と同じであれば関連ページ更新実行
                var pageIds = watariTracker.Evaluate();
                // A null result means no connected page needs updating.
                if (pageIds is not null)
                {
                    Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");

                    Common.Page.ConnectedPageUpdater.ExecuteCommand(doc, pageIds, null);
                }


            }
            catch (System.Exception ex)
            {
                // Any exception abandons the loop and is logged and shown to the user. No UNDO is
                // queued on this path.
                Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal("スクート", ex);
                Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}",
                                                   "スクート", ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early return after a failed Init and the
                // rollback return.
                ucsReseter?.Dispose();
                this.Exit();
            }
        }

        /// <summary>
        /// 複数対象のスクート
        /// </summary>
        [CommandMethod("EVNETO", "ScootMSymbol", CommandFlags.NoPaperSpace)]
        public void OnMultiScoot()
        {
            // Same lifetime rule as in OnCommand: null until created, disposed in finally.
            Common.Utility.UCSReseter? ucsReseter = null;
            try
            {
                if (!this.Init())
                    return;

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                var ed = doc.Editor;

                ucsReseter = new(ed);

                // Captured before the loop, as in OnCommand, so its later evaluation follows all
                // scoots in this run.
                var watariTracker = WatariSymbolTracker.GetTracker(doc, this._pageInfo);

                #region DB保存済み（線番情報取得）

                IEnumerable<TypedValue>? filterValues = null;
                var fact = new LocationFactory();

                // The lock-layer filter is read once and shared by all iterations.
                CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
                {
                    filterValues = Common.Utility.DwgInfoUtils.GetLockLayersFilterString(db);
                    return true;
                });

                #endregion
                bool rollback = false;

                while (true)
                {
                    var options = new PromptSelectionOptions();
                    // The DXF start filter "INSERT" limits the selection to block references.
                    var filter = new SelectionFilter(new[] { new TypedValue((int)DxfCode.Start, "INSERT") });

                    var res = ed.GetSelection(options, filter);

                    // Cancel or Error ends the loop. Neither status triggers a rollback.
                    if (res.Status == PromptStatus.Cancel || res.Status == PromptStatus.Error)
                    {
                        break;
                    }

                    // An empty selection re-prompts without a message.
                    if (res.Value.GetObjectIds().Any())
                    {
                        ScootExecutor? executor = null;

                        #region 選択オブジェクトの情報を取得する

                        CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
                        {
                            var pageObjectFactory = new PageObjectFactory(tran, db, pageId);

                            var cirList = new List<CircuitSymbol>();

                            // Each id is tried first as a CircuitSymbol and then as a
                            // CircuitWireSymbol. Ids matching neither are skipped silently.
                            foreach (var objectId in res.Value.GetObjectIds())
                            {
                                // 図記号取得
                                var cir = pageObjectFactory.GetSymbol<CircuitSymbol>(objectId);
                                if (cir == null)
                                {
                                    cir = pageObjectFactory.GetSymbol<CircuitWireSymbol>(objectId);
                                }

                                if (cir != null)
                                    cirList.Add(cir);
                                else
                                {
                                    var irawari = pageObjectFactory.GetSymbol<CircuitWireSymbol>(objectId);
                                    if (irawari != null)
                                        cirList.Add(irawari);
                                }
                            }

                            // An executor is only created when at least one symbol was collected.
                            if (cirList.Any())
                                executor = MultiCircuitSymbolScootExecutor.Create(tran, db, ed, pageId,
                                    filterValues, cirList);

                            return true;
                        });

                        #endregion

                        // A null executor is reported as a direction mismatch: the user is asked
                        // to select shapes moving the same way, horizontal or vertical.
                        if (executor == null)
                        {
                            ed.WriteMessage("\n移動方向(水平/垂直)が同じ図形を選択してください。");
                            continue;
                        }
                        // An executor with no targets is reported as not scootable, and the user
                        // is prompted again.
                        if (executor.TargetCount == 0)
                        {
                            ed.WriteMessage("\n選択したシンボルはスクート対象外です。");
                            continue;
                        }

                        var resScoot = executor.Drag(doc.Database, ed);

                        // Cancel during the drag ends the command. Any other non-OK status falls
                        // through and re-prompts silently.
                        if (Common.Utility.Misc.IsCancel(resScoot.Status))
                            break;

                        if (resScoot.Status == PromptStatus.OK)
                        {
                            // ドラッグ実施
                            CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                            {
                                // Fixed as an array so the before snapshot and the after update
                                // see the same symbols.
                                var targetSymbols = executor.GetPageSymbol().ToArray();

                                // Snapshot taken inside the same write transaction, before Execute
                                // moves the symbols.
                                var befores = fact.BeforChangeLocationFromSymbolMove(tran, db, this._pageInfo.Id.Id, targetSymbols);

                                if (executor.Execute(tran, db, ed))
                                {
                                    fact.AfterChangeLocationFromSymbol(tran, db, this._pageInfo.Id.Id, targetSymbols, this._pageInfo.Location, befores);
                                }

                                return true;
                            });

                            Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("スクート実施完了");

                            // 必要であれば配線ノードの描画対象のセグメントを処理（移動後の移動先のセグメントに対して処理）
                            var renderer = new WireNodeRenderer(this._pageInfo, filterValues, true);
                            // ページ内の配線ノードをリフレッシュする必要がある
                            renderer.RefreshNodesInPage(doc);
                            // 実際に描画処理する

                            foreach (var list in executor.ResultSegmentHandles)
                            {
                                // Unlike the single-pick command, each handle list is rendered
                                // separately, and its count is logged.
                                Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("配線ノード新規描画処理実行 [{0}]",
                                    list.Count());

                                renderer.RenderNodes(doc, list);
                            }

                            // 線番情報更新
                            var wiref = new WireInfoUpdater(this._pageInfo, filterValues);
                            // Flattened handles for the wire info update, which gets all lists at
                            // once.
                            var handles = executor.ResultSegmentHandles.SelectMany(list => list);
                            var resWiref = wiref.ExecuteFillOrClear(doc, handles, true);

                            Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("配線情報コピー [{0}]", resWiref);

                            // A negative result triggers rollback and leaves the loop, skipping
                            // wire-number deletion for this scoot.
                            if (resWiref < 0)
                            {
                                Common.EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("配線情報の更新実行不可、操作キャンセル");
                                System.Windows.Forms.MessageBox.Show("配線情報の更新失敗、操作キャンセル");
                                rollback = true;
                                break;
                            }

                            // Reached only after a successful wire info update.
                            DeleteWireNoSymbols(executor, ed);

                        }
                    }

                }

                // Queues one UNDO step and returns, skipping the connected-page update.
                if (rollback)
                {
                    Common.EVNETOApp.SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                    doc.SendStringToExecute(".UNDO 1 ", true, false, false);
                    return;
                }

                // 指定なしの場合は本図面・引数と同じであれば関連ページ更新実行
                var pageIds = watariTracker.Evaluate();
                if (pageIds is not null)
                {
                    Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");

                    Common.Page.ConnectedPageUpdater.ExecuteCommand(doc, pageIds, null);
                }


            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and shown; no UNDO is queued.
                Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal("スクート", ex);
                Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}",
                                                   "スクート", ex.Message);
            }
            finally
            {
                // Runs on every exit path.
                ucsReseter?.Dispose();
                this.Exit();
            }

        }

        /// <summary>
        /// 複数対象のスクート(線番追従対応）
        /// </summary>
        [CommandMethod("EVNETO", "ScootMSegment", CommandFlags.NoPaperSpace)]
        public void OnMultiScootSegment()
        {
            Common.Utility.UCSReseter? ucsReseter = null;
            try
            {
                if (!this.Init())
                    return;

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                var ed = doc.Editor;

                ucsReseter = new(ed);

                // Captured before any edit in this run, as in the other two commands.
                var watariTracker = WatariSymbolTracker.GetTracker(doc, this._pageInfo);

                #region DB保存済み（線番情報取得）

                IEnumerable<TypedValue>? filterValues = null;
                var fact = new LocationFactory();

                // The filter is read once and reused by every executor, renderer and updater
                // below.
                CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
                {
                    filterValues = Common.Utility.DwgInfoUtils.GetLockLayersFilterString(db);
                    return true;
                });

                #endregion
                bool rollback = false;

                while (true)
                {
                    var options = new PromptSelectionOptions();
                    // The DXF start filter "LINE" limits the selection to line entities.
                    var filter = new SelectionFilter(new[] { new TypedValue((int)DxfCode.Start, "LINE") });

                    var res = ed.GetSelection(options, filter);

                    // Cancel or Error ends the loop without rollback.
                    if (res.Status == PromptStatus.Cancel || res.Status == PromptStatus.Error)
                    {
                        break;
                    }

                    if (res.Value.GetObjectIds().Any())
                    {
                        ScootExecutor? executor = null;

                        #region 選択オブジェクトの情報を取得する

                        CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
                        {
                            var pageObjectFactory = new PageObjectFactory(tran, db, pageId);

                            // Collects only those selected lines that resolve to a Segment wire
                            // element.
                            var Segments = new List<Segment>();
                            foreach (var objectId in res.Value.GetObjectIds())
                            {
                                //Segmnetに属する図形取得
                                var wire = pageObjectFactory.GetWireElement(objectId);
                                // Lines that are not part of a Segment are ignored.
                                if ((wire != null) && (wire is Segment))
                                {
                                    Segments.Add(wire as Segment);
                                }
                            }
                            // An executor is created only when at least one segment was found.
                            if (Segments.Any())
                                executor = MultiSegmentScootExecutor.Create(tran, db, ed, pageId, filterValues,
                                    Segments);

                            return true;
                        });

                        #endregion

                        // A null executor is reported as a direction mismatch, and the user is
                        // prompted again.
                        if (executor == null)
                        {
                            ed.WriteMessage("\n移動方向(水平/垂直)が同じ図形を選択してください。");
                            continue;
                        }
                        // No targets means nothing to scoot, so the user is prompted again.
                        if (executor.TargetCount == 0)
                        {
                            ed.WriteMessage("\n選択したシンボルはスクート対象外です。");
                            continue;
                        }

                        var resScoot = executor.Drag(doc.Database, ed);

                        // Cancel ends the command. Other non-OK statuses fall through and
                        // re-prompt.
                        if (Common.Utility.Misc.IsCancel(resScoot.Status))
                            break;

                        if (resScoot.Status == PromptStatus.OK)
                        {
                            // Symbols are taken before any transaction, so the same array is used
                            // by both location transactions.
                            var arySymbol = executor.GetPageSymbol().ToArray();
                            // The placeholder empty dictionary is replaced by the snapshot
                            // returned inside the transaction.
                            var dicBeforeSymbolLocation = new Dictionary<Common.Symbol.Symbol, System.Tuple<LocationSymbol, LocationSymbol>>();

                            // The before snapshot is written in its own transaction, committed
                            // before Execute runs.
                            CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                            {
                                dicBeforeSymbolLocation = fact.BeforChangeLocationFromSymbolMove(tran, db, this._pageInfo.Id.Id, arySymbol);

                                return true;
                            });

                            // ドラッグ実施
                            if (executor.Execute(null, doc.Database, ed))
                            {

                                // Execute was called with a null transaction and the document
                                // database, outside CurrentPageTransaction. The after update
                                // therefore gets a separate transaction, opened only when Execute
                                // succeeded.
                                CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                                {
                                    fact.AfterChangeLocationFromSymbol(tran, db, this._pageInfo.Id.Id, arySymbol, this._pageInfo.Location, dicBeforeSymbolLocation);

                                    return true;
                                });
                            }

                            // Logged, and nodes and wire info processed, whether or not Execute
                            // succeeded.
                            Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("スクート実施完了");

                            // 必要であれば配線ノードの描画対象のセグメントを処理（移動後の移動先のセグメントに対して処理）
                            var renderer = new WireNodeRenderer(this._pageInfo, filterValues, true);
                            // ページ内の配線ノードをリフレッシュする必要がある
                            renderer.RefreshNodesInPage(doc);
                            // 実際に描画処理する
                            var handles = executor.ResultSegmentHandles
                                                  .SelectMany(list => list);

                            // handles is a deferred LINQ query, so it is enumerated again by the
                            // wire info update below.
                            renderer.RenderNodes(doc, handles);

                            // 線番情報更新
                            var wiref = new WireInfoUpdater(this._pageInfo, filterValues);
                            // A negative result means failure and leads to the UNDO path.
                            var resWiref = wiref.ExecuteFillOrClear(doc, handles, true);

                            Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("配線情報コピー [{0}]", resWiref);

                            // On failure the loop is left before DeleteWireNoSymbols runs.
                            if (resWiref < 0)
                            {
                                Common.EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("配線情報の更新実行不可、操作キャンセル");
                                System.Windows.Forms.MessageBox.Show("配線情報の更新失敗、操作キャンセル");

                                rollback = true;
                                break;
                            }

                            DeleteWireNoSymbols(executor, ed);
                        }
                    }
                }
                // Queues one UNDO step and returns without the connected-page update.
                if (rollback)
                {
                    Common.EVNETOApp.SystemManager.Instance.LOGGER.Warn("処理キャンセル、ロールバック実行");
                    doc.SendStringToExecute(".UNDO 1 ", true, false, false);
                    return;
                }

                // 指定なしの場合は本図面・引数と同じであれば関連ページ更新実行
                var pageIds = watariTracker.Evaluate();
                if (pageIds is not null)
                {
                    Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");

                    Common.Page.ConnectedPageUpdater.ExecuteCommand(doc, pageIds, null);
                }

            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and shown; no UNDO is queued.
                Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal("スクート", ex);
                Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}",
                                                   "スクート", ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early Init return.
                ucsReseter?.Dispose();
                this.Exit();
            }

        }

        /// <summary>
        /// Deletes the wire-number symbols listed by the executor, together with every clone whose
        /// source handle matches, inside one write transaction.
        /// </summary>
        private void DeleteWireNoSymbols(ScootExecutor executor, Editor ed)
        {

            // Starts empty so the variable is assigned before the transaction lambda replaces it.
            IEnumerable<WireNoCloneSymbol> allWireNoCloneSymbols = Array.Empty<WireNoCloneSymbol>();

            // With nothing to remove, no write transaction is opened at all.
            if (executor.RemoveWireNoSymbols.Any() == false)
            {
                return;
            }

            CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
            {
                // All clones on the page are fetched once and then matched against each wire
                // number by source handle.
                allWireNoCloneSymbols = EVNETO.Command.Helper.WireNoUtils.GetAllWireNoCloneSymbols(tran, db, ed);

                // WireNoSymbol→WireNoCloneSymbolの順番に削除を実行する
                foreach (var wireNo in executor.RemoveWireNoSymbols)
                {
                    // 指定WireNoを元にコピーされたCloneWireNoSymbolを全て削除する
                    var targetCopySymbols = allWireNoCloneSymbols.Where(clone => clone.SourceWireNoHandle == wireNo.Handle);
                    // targetCopySymbols is a deferred Where query, so Any and the foreach below
                    // each enumerate the clone list.
                    if (targetCopySymbols.Any())
                    {
                        int copyDeleteCount = 0;

                        foreach (var copy in targetCopySymbols)
                        {
                            // Clones already deleted are skipped and not counted. For example,
                            // three matches with one already deleted log count=2.
                            if (!copy.IsDeleted)
                            {
                                copy.Delete();
                                // Each deletion is saved right away through AppSave with the
                                // current transaction.
                                copy.AppSave(tran, db);
                                copyDeleteCount++;
                            }
                        }
                        // Logged only when at least one clone matched, even if the count ends up
                        // 0.
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル削除 : sourceWireNoHandle={0}, count={1}",
                                        wireNo.Handle, copyDeleteCount);
                    }

                    // Logged before the original is deleted, so GetWireNo is read from a live
                    // symbol.
                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("削除セグメント上線番シンボル削除 : handle={0}, wireNo={1}",
                                    wireNo.Handle, wireNo.GetWireNo(null));
                    // オリジナルを削除
                    wireNo.Delete();
                    // The original is deleted and saved after its clones, in the same transaction.
                    wireNo.AppSave(tran, db);
                }

                // Returns true whatever was deleted.
                return true;
            });

        }


    }
}
