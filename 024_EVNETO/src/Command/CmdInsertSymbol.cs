/*
 * Runs the symbol placement command. The user picks a symbol drawing in a dialog. The symbol's
 * type name is then read from the page-symbol dictionary stored in that file, and placement is
 * handed to a SymbolInsertExecutor chosen for that type. OnCommand wraps the static InsertSymbol
 * with UCS, object-snap and Exit cleanup. InsertSymbol repeats placement passes while each result
 * asks to continue and no wire-number error occurs, then updates connected pages from the watari
 * tracker and refreshes jump references. If the dialog is cancelled, OnIdle is registered to bring
 * the symbol file being edited back into view.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DwgApp = Itjp.Ijcad.ApplicationServices.Application;
using DocLock = Itjp.Ijcad.ApplicationServices.DocumentLock;
using DocMgr = Itjp.Ijcad.ApplicationServices.DocumentCollection;
using Document = Itjp.Ijcad.ApplicationServices.Document;
using Editor = Itjp.Ijcad.EditorInput.Editor;
using Transaction = Itjp.Ijcad.DatabaseServices.Transaction;
using TypedValue = Itjp.Ijcad.DatabaseServices.TypedValue;
using Message = EVNETO.Common.Interaction.Message;
using CommandMethod = Itjp.Ijcad.Runtime.CommandMethodAttribute;
using CommandFlags = Itjp.Ijcad.Runtime.CommandFlags;

using EVNETO.Command.Helper;
using EVNETO.PageObject;

namespace EVNETO.Command
{
    /// <summary>
    /// Page command whose dialog result is kept in EditSymbolPath, so OnIdle can use it after
    /// OnCommand has returned.
    /// </summary>
    internal class CmdInsertSymbol : PageCommand
    {
        public string EditSymbolPath { set; get; }

        /// <summary>
        /// 挿入対象シンボルの選出ダイアログで、挿入するシンボルのファイルパスを取得する。
        /// 合わせて、
        /// <list type="bullet">
        ///     <item><description>
        ///     編集対象シンボルのファイルパスを取得
        ///     </description></item>
        /// </list>
        /// を実施する
        /// </summary>
        private string GetSymbolBlockPath()
        {
            var utils = new FormInsertSymbol();
            var ret = utils.ShowDialog();
            // Copied before the dialog result is checked, so a cancelled dialog still leaves the
            // edit path that OnIdle reads.
            EditSymbolPath = utils.EditSymbolPath;

            if (ret != DialogResult.OK)
            {
                // Null is the cancel signal that OnCommand checks before registering OnIdle.
                return null;
            }

            return utils.SymbolPath;
        }

        /// <summary>
        /// Opens the symbol drawing in a side database and returns the app name of its page-symbol
        /// dictionary. Returns null when the dictionary is absent or reading throws, and logs both
        /// cases; the caller treats null as an unusable file.
        /// </summary>
        private static string ReadSymbolDwgType(string blockPath) {

            string symbolObjectType = null;

            // DB の開始
            using (var db = new Itjp.Ijcad.DatabaseServices.Database(false, true))
            {
                try
                {
                    // FileShare.Read lets other readers keep the file open. If the read throws,
                    // for example because the file is held elsewhere, the outer catch turns the
                    // failure into a null result.
                    db.ReadDwgFile(blockPath, FileShare.Read, true, "");

                    try
                    {
                        var xd = DwgDictionaryUtils.LoadPageSymbolDictionary(db);
                        if (xd != null) {

                            symbolObjectType = xd.GetAppName();
                        }
                        else {

                            SystemManager.Instance.LOGGER.ErrorFormat("シンボルdwgファイル解読失敗 : blockPath={0}", blockPath);
                        }
                    }
                    catch (Exception)
                    {
                        // Rethrows unchanged, so a failure while loading the dictionary also
                        // reaches the outer catch, where it is logged and the method returns null.
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    SystemManager.Instance.LOGGER.Error("シンボルdwgファイルからのクラス名取得失敗", ex);
                }
            }

            return symbolObjectType;
        }

        private void OnExit()
        {
            Exit();
        }

        /// <summary>
        /// シンボル配置：選択したシンボルを図面へ配置する
        /// 
        /// （配置対象選択）
        /// シンボル選択ダイアログで1点選択してOKを押下すると、ダイアログを閉じる。
        /// 
        /// （シンボル配置実行）
        /// 選択シンボルを配置する。
        /// 連続配置の場合は、配置完了後に再度シンボルの配置を実行する。
        /// 
        /// （終了）
        /// 配置がキャンセルされたら、処理を終了する。
        /// </summary>
        [CommandMethod("EVNETO", "InsertSymbol", CommandFlags.DocExclusiveLock)]
        public override void OnCommand()
        {
            Document doc = DwgApp.DocumentManager.MdiActiveDocument;

            // Both helpers are created before the try and disposed in finally, so the object-snap
            // and UCS changes are undone on every path, including the early returns and
            // exceptions.
            UCSReseter ucsReseter = new UCSReseter(doc.Editor);
            TemporaryOSMODE osm = new TemporaryOSMODE(0);  //オブジェクトスナップ:OFF
            try
            {
                // A failed Init returns here, but finally still disposes the helpers and calls
                // Exit.
                if (!Init())
                {
                    return;
                }

                string blockPath = GetSymbolBlockPath();
                if (blockPath == null)
                {
                    // 編集モードの保証のためのエラー処理。基本的にはエラー表示は不要。
                    AppIdleManager.Instance.Regist(new EventHandler(OnIdle));
                    SystemManager.Instance.LOGGER.Warn("配置シンボル選択結果が空：処理終了");
                    return;
                }

                // 終了条件が複雑すぎるので、関数に切り出し
                InsertSymbol(doc, blockPath, _pageInfo, CurrentPageTransaction);
            }
            catch (Exception ex)
            {
                // Any exception from the whole placement is logged and shown to the user, not
                // rethrown, and finally still runs.
                SystemManager.Instance.LOGGER.Fatal("シンボル配置", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new[]{ "シンボル配置", ex.Message });
            }
            finally
            {
                ucsReseter.Dispose();
                osm.Dispose();
                OnExit();
            }
        }

        /// <summary>
        /// Placement loop shared with other callers. Passing insertExecutor skips the type-based
        /// executor lookup. pageInfo selects the page for the tracker, the executor and the
        /// jump-reference refresh.
        /// </summary>
        internal static void InsertSymbol(Document doc, string blockPath, PageNode pageInfo, PageTransactionManager pageTrans,
                                          SymbolInsertExecutor insertExecutor = null)
        {
            // 「線番最大値取得」「塗線/線番の配置、"最大値+1"に更新」が二重に実行されないように、最初にオブジェクトをロックしておく。
            WatariSymbolTracker watariTracker = WatariSymbolTracker.GetTracker(doc, pageInfo);

            Editor ed = doc.Editor;
            IEnumerable<TypedValue> filterValues = null;
            // The lock-layer filter is read once and reused for every UpdateWireInfos call in the
            // loop.
            pageTrans.ReadThrowOnError((tran, db, pageId) =>
            {
                filterValues = DwgInfoUtils.GetLockLayersFilterString(db);
                return true;
            });

            // sym ファイルのクラスを特定
            string symObjectType = ReadSymbolDwgType(blockPath);
            // An unreadable file returns before any executor is chosen, so the tracker evaluation
            // and reference refresh at the end are skipped.
            if (symObjectType == null) {

                SystemManager.Instance.LOGGER.ErrorFormat("シンボルdwgファイルの読み込み失敗（ファイル不正）、処理終了 : file={0}", blockPath);
                MessageBox.Show(
                    "シンボルdwgファイル読み込み失敗\n" +
                    "シンボルdwgファイルの不正あるいは使用中の可能性があります。");
                return;
            }

            var executor = insertExecutor ?? SymbolInsertExecutor.GetInsertExecutor(symObjectType, pageInfo);

            // 配置シンボルの取得
            PageSymbol srcSymbol = null;
            SymbolInsertExecutor.SymbolInsertResult result;

            string errorMessage = null;
            // Transaction counter used only in log lines. It advances only on commit, so a pass
            // that aborts reuses the number.
            int midCnt = 1;
            while (true)
            {
                // Both are cleared at the start of each pass so a previous pass's result or error
                // cannot affect this one.
                result = null;
                errorMessage = null;

                // Returning here also skips the connected-page update and the reference refresh
                // after the loop.
                if (!executor.BeforeInsert(doc, ed))
                {
                    // 処理終了
                    SystemManager.Instance.LOGGER.Warn("シンボル配置：前処理での処理終了");
                    return;
                }

                WatariSymbol newSymbol = null;
                // 線番付記の場合はトランザクション単位をシンボル配置毎作成、以外の場合はシンボル配置連続実行の場合をトランザクションで囲む
                using (Transaction transWatariSym = executor.IsWatari() ? doc.TransactionManager.StartTransaction() : null)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("-- シンボル配置 -- BEGIN TRANSACTION ({0}) --", midCnt);

                    // 配置シンボルの取得
                    if (srcSymbol == null || !executor.IsDuplicatable())
                    {
                        // ①初回 ②自動配置位置により分断された途中 ③線のみ（"IJEシンボル"ではない）
                        // 位置をマウス操作により設定
                        result = executor.DoInsert(doc, ed, blockPath, srcSymbol);
                    }
                    else
                    {
                        // CASE: 自動配置連続時
                        result = executor.DoInsert(doc, ed, srcSymbol);
                    }

                    // A failed or cancelled result is only logged here; whether the loop stops is
                    // decided by result.IsContinue further down.
                    if (!result.IsOk)
                    {
                        // キャンセルの場合は処理終了
                        SystemManager.Instance.LOGGER.Info("シンボル配置：属性編集キャンセルによる処理終了");
                    }
                    else if (executor.IsWatari())
                    {
                        // 線番付記の場合
                        pageTrans.ExecuteThrowOnError((tran, db, pageId) =>
                        {
                            // The inserted symbol is found again by its handle. If it is not a
                            // WatariSymbol, the lambda returns early, leaving newSymbol and
                            // errorMessage null.
                            var pageObjFactory = new PageObjectFactory(tran, db, pageId);
                            newSymbol = pageObjFactory.GetPageSymbol(DwgInfoUtils.ToObjectId(db, result.InsertedSymbolHandle)) as WatariSymbol;
                            if (newSymbol == null)
                            {
                                return true;
                            }

                            // 配線信号線の場合は、線番付記と一緒に配置したその線番を設定する（塗場）
                            WireNoSymbol newWireNo = null;
                            // The first modified segment that has a wire-number symbol supplies
                            // it; the break skips the remaining segments.
                            if (result.ModifiedSegments != null && result.ModifiedSegments.Any())
                            {
                                foreach (var newSegment in result.ModifiedSegments)
                                {
                                    newWireNo = newSegment.GetWireNoSymbol(tran, db);
                                    if (newWireNo != null)
                                    {
                                        break;
                                    }
                                }
                            }

                            if (newWireNo != null)
                            {
                                // 塗場  塗白の場合は Segment に設定されている線番を参照してくる。
                                // なので、ここの newSymbol はしんぼるを背後しているが線番の設定は無視してくる
                                newSymbol.SetWireNoSymbol(tran, db, newWireNo);
                                // Saved only when a wire number was attached; otherwise the symbol
                                // is left as inserted before the wire-number update.
                                newSymbol.AppSave(tran, db);
                            }

                            // A non-blank message aborts this pass's transaction below, stops the
                            // loop, and is shown once after the loop.
                            errorMessage = WireNoUtils.UpdateWatariSymbolWireNo(tran, db, pageId, ed, newSymbol);

                            return true;
                        });
                    }

                    // Null for non-watari executors, so commit and abort apply only to watari
                    // placements, one transaction per pass.
                    if (transWatariSym != null)
                    {
                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            SystemManager.Instance.LOGGER.WarnFormat("線番情報更新不可、ロールバック実行 : handle={0}, msg={1}", result.InsertedSymbolHandle, errorMessage);
                            // Rolls back the changes made under this pass's transaction; wire info
                            // is then not updated, because errorMessage is set.
                            transWatariSym.Abort();
                            SystemManager.Instance.LOGGER.WarnFormat("-- シンボル配置 -- ABORT TRANSACTION ({0}) --", midCnt);
                        }
                        else
                        {
                            // Write and close
                            transWatariSym.Commit();
                            SystemManager.Instance.LOGGER.InfoFormat("-- シンボル配置 -- END TRANSACTION ({0}) --", midCnt);
                            midCnt++;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(errorMessage))
                {
                    // 付随して更新する線の情報取得
                    // 次局情報に更新あった場合も、配置位置の付記を更新
                    IEnumerable<WireElement> updateWires = newSymbol == null ? result.ModifiedSegments : new[] { newSymbol };
                    // A watari pass that found its symbol updates only that symbol; any other pass
                    // updates the result's modified segments. Null or empty skips the call.
                    if (updateWires != null && updateWires.Count() > 0)
                    {
                        SymbolEditTool.UpdateWireInfos(doc, ed, pageInfo, updateWires, filterValues);
                    }
                }

                // The loop ends when the executor does not ask to continue or when a wire-number
                // error occurred.
                if (!result.IsContinue || !string.IsNullOrWhiteSpace(errorMessage))
                {
                    // 終了
                    SystemManager.Instance.LOGGER.InfoFormat("シンボル配置 : 配置終了");
                    break;
                }

                // 連続配置対応
                SystemManager.Instance.LOGGER.InfoFormat("シンボル配置 : 連続配置モード、処理続行");

                // 連続配置を可能とするには、1回目に配置されたシンボルを取得しなくてはならない。
                // 初回配置時点では、未配置のため参照が得られないので、配置後このタイミングで取得を行う
                // (ただし、線番付記以外が対象)
                // 参照が得られたとき(IsDuplicatableがtrueのとき)のみ連続配置ロジックがとられるが、
                // ①配置位置に基づき分断された途中
                // ②線のみ（"IJEシンボル"ではない）
                // ではこの取得は失敗することになる。よって、①②は"複写"はされず、位置設定が行われて配置される。
                if (!string.IsNullOrEmpty(result.InsertedSymbolHandle))
                {
                    // トランザクションは終了しているので、objIdは用いることへはできず
                    // ハンドル値を渡して参照を取得する。
                    // Editor.CommandMethod が Sleep 中、シンボルの参照が有効でなくなるためにハンドルを渡す実装
                    // （基本的に上位処理でトランザクションを閉じない方針だが、PageTransactionは適用対象となっていない）

                    pageTrans.ReadThrowOnError((tran, db, pageId) =>
                    {
                        // The lookup uses the handle because the object id from the closed
                        // transaction is no longer usable. A null srcSymbol makes the next pass
                        // place from blockPath with a position picked again.
                        var pageObjFactory = new PageObjectFactory(tran, db, pageId);
                        srcSymbol = pageObjFactory.GetPageSymbol(DwgInfoUtils.ToObjectId(db, result.InsertedSymbolHandle));
                        return true;
                    });

                    // Only logged: the loop continues, and the next pass falls back to placing
                    // from the file.
                    if (srcSymbol == null)
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat("連続配置のための参照元シンボル取得失敗 : handle={0}", result.InsertedSymbolHandle);
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                // The error is shown after the loop so that the user sees the message that stopped
                // placement.
                Message.Error(errorMessage);
            }

            // 線番の最大値にもとづき、裏図面上の線番付記・端子付記を更新する
            var updatedSymbolHandles = watariTracker.Evaluate();
            // Null means the tracker found nothing to update on connected pages.
            if (updatedSymbolHandles != null)
            {
                var newSymbolHandlesOnPage = watariTracker.GetNewlyAddedSymbolHandles();

                SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                // Handles newly added on this page are passed separately, and Except removes them
                // from the updated set so no handle is passed in both groups.
                ConnectedPageUpdater.ExecuteCommand(doc, newSymbolHandlesOnPage, updatedSymbolHandles.Except(newSymbolHandlesOnPage));
            }

            // シンボルを配置後、図面上で参照する先のシンボル/端子/線番付記を取得できるようにしておく
            CmdJumpSymbol.RefreshReferenceHandle(pageInfo.Id.Id, doc);
        }

        /// <summary>
        /// アイドル状態なったら一度だけ呼ばれる処理を、編集モードを保証するためにだけに使用している
        /// </summary>
        private void OnIdle(object sender, EventArgs e)
        {
            // Path captured by GetSymbolBlockPath, also when the dialog was cancelled.
            string path = EditSymbolPath;
            // シンボル編集コマンドをキャンセルしたらファイルが存在せず一致するビューが無いことになる
            if (File.Exists(path))
            {
                //フォーカス、編集モードを保証するための処理
                bool bFind = false;
                // Document names are compared with the path exactly. The first match becomes
                // active; with no match, the file is opened.
                System.Collections.IEnumerator it = DwgApp.DocumentManager.GetEnumerator();
                while (it.MoveNext())
                {
                    Document vpDoc = it.Current as Document;
                    if (vpDoc.Name == path)
                    {
                        DwgApp.DocumentManager.MdiActiveDocument = vpDoc;
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    Itjp.Ijcad.ApplicationServices.DocumentCollectionExtension.Open(DwgApp.DocumentManager, path);
                }

                //処理終了
                SystemManager.Instance.LOGGER.Warn("シンボル編集：処理終了");
            }
            // Unsubscribed whether or not the file exists, so the handler runs at most once per
            // registration.
            DwgApp.Idle -= new EventHandler(OnIdle);
        }
    }
}
