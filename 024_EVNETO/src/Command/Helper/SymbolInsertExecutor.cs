/*
 * Chooses and runs the procedure that places a new symbol on the current page. GetInsertExecutor
 * returns a shared executor from a static table keyed by the symbol's class name, or a fresh
 * default one for any other type, and sets CurrentPage on it. The default executor creates the
 * symbol, plus its turned "_H"/"_V" variant if one exists, either from a dwg file or by copying an
 * existing symbol. InternalInsert then runs a placement jig and, for a circuit symbol that meets
 * no segment, may swap in the turned variant. After that it trims wire segments, sets the
 * location, shows the attribute dialog and returns a SymbolInsertResult. On cancel or failure the
 * created block references are erased or deleted.
 */
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// シンボル配置実行用抽象クラス
    /// </summary>
    public abstract class SymbolInsertExecutor
    {
        /// <summary>
        /// Each registered type maps to one shared instance, so values set on it (CurrentPage,
        /// IsCopyMode, ReferenceSymbol) carry over between lookups. Keys are short class names
        /// without a namespace.
        /// </summary>
        static readonly IDictionary<string, SymbolInsertExecutor> insertExecutors = new Dictionary<string, SymbolInsertExecutor>()
        {
            { typeof(WatariSymbol).Name, new DefaultSymbolInsertExecutor(true) },
            { typeof(StretchCircuitSymbol).Name, new StretchSymbolInsertExecutor() },
            { typeof(SimpleTwistSymbol).Name, new SimpleTwistInsertExecutor() },
            { typeof(DuctDeviceSymbol).Name, new ResizableSymbolInsertExecutor(SymbolResizeExecutor.eResizeType.Both) },
            { typeof(RailDeviceSymbol).Name, new ResizableSymbolInsertExecutor(SymbolResizeExecutor.eResizeType.Horizontal) }
        };

        /// <summary>
        /// Places a symbol loaded from the dwg at path.
        /// </summary>
        public abstract SymbolInsertResult DoInsert(Document doc, Editor ed, string path, PageSymbol prevSymbol);

        /// <summary>
        /// Places a copy of srcSymbol.
        /// </summary>
        public abstract SymbolInsertResult DoInsert(Document doc, Editor ed, PageSymbol srcSymbol);

        /// <summary>
        /// インサート実行結果
        /// </summary>
        public class SymbolInsertResult
        {
            /// <summary>実行成功フラグ</summary>
            public bool IsOk { get; protected internal set; }
            /// <summary>連続配置継続フラグ</summary>
            public bool IsContinue { get; protected internal set; }
            /// <summary>配置シンボルハンドル</summary>
            public string InsertedSymbolHandle { get; protected internal set; }
            /// <summary>配置/配置変更による変更セグメント情報</summary>
            public IEnumerable<Segment> ModifiedSegments { get; protected internal set; }

            /// <summary>
            /// One shared instance, all false and null, returned by every cancel and failure path.
            /// </summary>
            public static readonly SymbolInsertResult CancelResult = new SymbolInsertResult()
            {
                IsOk = false,
                IsContinue = false,
                InsertedSymbolHandle = null,
                ModifiedSegments = null
            };
        }

        /// <summary>
        /// シンボル配置コマンド使用時の特殊処理実行情報のファクトリメソッド
        /// </summary>
        /// <param name="type">シンボル型情報(任意の文字列データ)</param>
        /// <returns></returns>
        public static SymbolInsertExecutor GetInsertExecutor(string typeName, PageNode currentPage)
        {
            /* 特殊条件指定リストにシンボル型情報が登録済みか */
            if (insertExecutors.ContainsKey(typeName))
            {
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("シンボル配置特殊処理使用 : type={0}", typeName);
                var e = insertExecutors[typeName];
                // CurrentPage is overwritten on the shared instance on every lookup, so the last
                // caller's page wins.
                e.CurrentPage = currentPage;
                return e;
            }
            else
            {
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("シンボル配置通常処理使用 : type={0}", typeName);
                // Unregistered types get a fresh executor that is not in watari mode, so no state
                // is shared between them.
                return new DefaultSymbolInsertExecutor(false) { CurrentPage = currentPage };
            }
        }

        /// <summary>
        /// InternalInsert passes the inverse of this flag as the isSort argument to the attribute
        /// dialog.
        /// </summary>
        public bool IsCopyMode { get; set; }

        /// <summary>
        ///現在ページ情報をセットする
        /// </summary>
        public PageNode CurrentPage { get; internal set; }

        protected SymbolInsertExecutor() { }

        public virtual bool IsDuplicatable()
        {
            return true;
        }

        public virtual bool IsWatari()
        {
            return false;
        }

        public virtual bool BeforeInsert(Document doc, Editor ed)
        {
            return true;
        }
    }

    /// <summary>
    /// シンボル配置コマンド実行処理デフォルト
    /// </summary>
    public class DefaultSymbolInsertExecutor : SymbolInsertExecutor
    {
        /// <summary>
        /// Passed to segment trimming, which receives it as its watari argument.
        /// </summary>
        private readonly bool isWatari;

        /// <summary>
        /// When set, its attributes are copied onto the new symbol before the attribute dialog
        /// opens.
        /// </summary>
        public PageSymbolRecord ReferenceSymbol { get; set; }

        public DefaultSymbolInsertExecutor(bool isWatari)
        {
            this.isWatari = isWatari;
        }

        public override bool IsWatari()
        {
            return isWatari;
        }

        public override SymbolInsertResult DoInsert(Document doc, Editor editor, string blockPath, PageSymbol prevSymbol)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("シンボル配置処理実行（デフォルト処理） : blockPath={0}", blockPath);

            // Null when the path has no "_H"/"_V" suffix or the opposite file does not exist;
            // placement then proceeds without a turned variant.
            string turnedBlockPath = SymbolEditTool.GetTurnedSymbolPath(blockPath);
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("向き回転シンボル : path={0}", turnedBlockPath);

            // 配置情報を取得
            SymbolInsertResult result = null;
            PageSymbol symbol = null;
            PageSymbol turnedSymbol = null;

            PageTransactionManager ptm = PageTransactionManager.GetForCurrentPage(doc, CurrentPage);
            // Both block references are created here, before placement, which is why the failure
            // branch below has to erase them.
            ptm.ExecuteThrowOnError((tran, db, pageId) =>
            {

                PageObjectFactory factory = new PageObjectFactory(tran, db, pageId);
                var matrix = editor.CurrentUserCoordinateSystem;

                // シンボル生成               
                symbol = factory.CreatePageSymbolFromDwg(matrix, blockPath);
                turnedSymbol = (turnedBlockPath != null) ? factory.CreatePageSymbolFromDwg(matrix, turnedBlockPath) : null;

                return true;
            });

            // If the dwg could not be turned into a symbol, nothing else runs and CancelResult is
            // returned.
            if (symbol != null)
            {
                var db = doc.Database;

                var isError = false;
                // Placement runs in its own transaction, committed only when the result is OK.
                // Otherwise the transaction is disposed uncommitted and a second transaction
                // erases any created references.
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    result = InternalInsert(tran, doc.Database, editor, symbol, turnedSymbol);

                    if (result == null || !result.IsOk)
                    {
                        isError = true;
                    }
                    else
                    {
                        // Commit
                        tran.Commit();
                    }
                }

                if (isError)
                {
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        if (symbol != null)
                        {
                            var bRef = symbol.GetBlockReference(tran, db);

                            if (bRef != null)
                            {
                                bRef.UpgradeOpen();
                                bRef.Erase();
                            }
                        }

                        if (turnedSymbol != null)
                        {
                            var bRef = turnedSymbol.GetBlockReference(tran, db);

                            if (bRef != null)
                            {
                                bRef.UpgradeOpen();
                                bRef.Erase();
                            }
                        }
                        tran.Commit();
                    }
                }
            }
            else
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("対象のシンボルdwgファイル解読不可 : file={0}", blockPath);
            }

            // A null result means nothing was placed and is reported as a cancel.
            return result ?? SymbolInsertResult.CancelResult;
        }

        public override SymbolInsertResult DoInsert(Document doc, Editor editor, PageSymbol srcSymbol)
        {
            SymbolInsertResult result = null;

            PageTransactionManager ptm = PageTransactionManager.GetForCurrentPage(doc, CurrentPage);
            ptm.ExecuteThrowOnError((tran, db, pageId) =>
            {
                // 回路シンボルの場合は、接点情報は持ち越さない
                var cSrc = srcSymbol as CircuitSymbol;
                if (cSrc != null)
                {
                    cSrc.TableHandle = string.Empty;
                }
                // 配線シンボルの場合は、配線符号情報は持ち越さない
                var cw = srcSymbol as CircuitWireSymbol;
                if (cw != null)
                {
                    cw.SetWireNoSymbol(tran, db, null);
                }

                // The turned block name comes from the source's block name, for example "PB_H"
                // gives "PB_V"; it is null when the name has neither suffix.
                string turnedBlockName = SymbolEditTool.GetTurnedSymbolBlockName(srcSymbol.GetBlockName(tran, db));
                
                PageObjectFactory factory = new PageObjectFactory(tran, db, pageId);
                var matrix = editor.CurrentUserCoordinateSystem;

                PageSymbol symbol = factory.CopyPageSymbol(matrix, srcSymbol.GetBlockName(tran, db), srcSymbol);
                PageSymbol turnedSymbol = (turnedBlockName != null) ? factory.CopyPageSymbol(matrix, turnedBlockName, srcSymbol) : null;

                if (symbol != null)
                {
                    result = InternalInsert(tran, db, editor, symbol, turnedSymbol);
                }
                else
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("PageSymbolコピー失敗 : handle={0}", srcSymbol.Handle);
                }

                // The lambda reports success only when a copy was made and InternalInsert returned
                // OK.
                return result != null && result.IsOk;
            });

            return result ?? SymbolInsertResult.CancelResult;
        }

        /// <summary>
        /// シンボル配置処理
        /// シンボル配置 -> 配置位置指定ジグ -> DB反映
        /// </summary>
        protected SymbolInsertResult InternalInsert(Transaction tran, Database db, Editor editor, PageSymbol symbol, PageSymbol turnedSymbol)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("シンボル配置内部処理（デフォルト処理）");

            // 配置情報を取得
            BlockReference bRef = null;
            BlockReference bRefTurned = null;

            IList<Segment> modifiedSegments = null;
            string handleString = null;

            bool isContinue = false;

            try
            {
                // Only non-circuit device symbols are scaled, using the page scale numerator
                // divided by the denominator.
                if (!symbol.IsCircuitSymbol())
                {
                    var scalePage = this.CurrentPage.ScaleNumerator / this.CurrentPage.ScaleDenominator;
                    var deviceSymbol = symbol as DeviceSymbol;
                    if (deviceSymbol != null)
                    {
                        deviceSymbol.UpdatePageScale(tran, db, scalePage);

                        EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("機器シンボル縮尺設定 : ページ縮尺={0}", scalePage);
                    }
                }

                bRef = symbol.GetBlockReference(tran, db);
                if (turnedSymbol != null)
                {
                    bRefTurned = (turnedSymbol == null) ? null : turnedSymbol.GetBlockReference(tran, db);
                }

                /* シンボルの配置位置指定ジグ */
                Point3d? locOption = null;
                // The jig receives both references and whether the current one is vertical; a null
                // point means the user cancelled.
                locOption = BlockAttribJig.SelectPoint(tran, editor, bRef, bRefTurned, bRef.Name.EndsWith("_V"));
                if (locOption == null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配置位置指定キャンセル：処理終了");

                    // On cancel, the placed reference is erased and the turned symbol is deleted
                    // and saved before returning.
                    bRef.Erase();
                    if (turnedSymbol != null)
                    {
                        turnedSymbol.Delete();
                        turnedSymbol.AppSave(tran, db);
                    }
                    return SymbolInsertResult.CancelResult;
                }
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("シンボル配置：loc={0}", locOption);

                // After the jig the symbol is reloaded and its block reference fetched again, so
                // that later steps see the placed position.
                symbol.AppLoad(tran, db);
                bRef.Dispose();
                bRef = symbol.GetBlockReference(tran, db);

                // The trimmer's selection filter comes from the database's locked-layer filter
                // string.
                var trimmer = new SegmentTrimTool(new SelectionFilter(DwgInfoUtils.GetLockLayersFilterString(db).ToArray()));

                if (symbol.IsCircuitSymbol())
                {
                    long currentPageId = this.CurrentPage.Id.Id;
                    bool isAdjusted = trimmer.AdjustCircuitSymbolPosition(tran, db, currentPageId, editor, symbol as CircuitSymbol);

                    // If the symbol meets no segment, the turned variant is placed at the same
                    // point and tried. On success it takes over the original's attributes and the
                    // original reference is erased. Setting turnedSymbol to null stops the cleanup
                    // below from deleting the symbol now in use.
                    if (!isAdjusted && (turnedSymbol != null))
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("配置先に合致するセグメント無し → シンボル向き変更");

                        // もう一方の向きのシンボルでの配線に成功したら、シンボルを差し替える
                        turnedSymbol.SetPosition(tran, db, locOption.Value);
                        turnedSymbol.AppLoad(tran, db);
                        if (trimmer.AdjustCircuitSymbolPosition(tran, db, currentPageId, editor, turnedSymbol as CircuitSymbol))
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.Info("変更した向きに対応するセグメント有り → 向きを変更したシンボルを使用");

                            Dictionary<string, AttributeField> attributeDic = symbol.GetAllAttributeFields(tran, db).ToDictionary(attr => attr.Tag);
                            turnedSymbol.SetAttributeFields(tran, db, attributeDic);

                            bRef.Erase();
                            symbol = turnedSymbol;
                            bRef = symbol.GetBlockReference(tran, db);
                            turnedSymbol = null;
                        }
                    }
                }

                // The location is set only after the final orientation has been chosen, so it
                // lands on the symbol that is kept.
                SetLocation(tran, db, symbol);

                /* 回路シンボル配置によるセグメント変更*/
                if (symbol.IsCircuitSymbol())
                {
                    long currentPageId = this.CurrentPage.Id.Id;
                    // Trimming uses the page's ordering style and the watari flag; each modified
                    // segment is then saved.
                    modifiedSegments = trimmer.TrimSegmentsByCircuitSymbol(tran, db, currentPageId, editor, this.CurrentPage.StyleType.OrderInPage, symbol as CircuitSymbol, this.isWatari);
                }
                if (modifiedSegments != null)
                {
                    foreach (var elem in modifiedSegments)
                    {
                        elem.AppSave(tran, db);
                    }

                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("回路／機器シンボル配置 - セグメント変更： count={0}", modifiedSegments.Count);
                }

                /* 編集対象元シンボルの属性値をセット */
                if (this.ReferenceSymbol != null)
                {
                    symbol.SetAttributes(tran, db, this.ReferenceSymbol.GetAllAttributes());
                }

                /* 属性値編集画面 */
                var result = SymbolEditTool.ShowFormEditAttributes(tran, db, symbol, true, this.IsCopyMode == false, false);

                // Cancelling the dialog deletes both the turned and the placed symbols, so nothing
                // from this attempt remains.
                if (result == SymbolEditTool.SymbolEditStatus.Canceled)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配置シンボル属性設定キャンセル：処理終了");
                    if (turnedSymbol != null)
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("向き変更済みシンボルのインスタンス削除 : handle={0}", turnedSymbol.Handle);
                        turnedSymbol.Delete();
                        turnedSymbol.AppSave(tran, db);
                    }

                    symbol.Delete();
                    symbol.AppSave(tran, db);
                    return SymbolInsertResult.CancelResult;
                }
                isContinue = (result == SymbolEditTool.SymbolEditStatus.Continue);
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("連続配置モード : {0}", isContinue);

                // A turned variant that was not used is removed once the user confirms.
                if (turnedSymbol != null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("向き変更済みシンボルのインスタンス削除 : handle={0}", turnedSymbol.Handle);
                    turnedSymbol.Delete();
                    turnedSymbol.AppSave(tran, db);
                }

                // Saving and then reloading ensures Handle reflects the stored symbol before it is
                // returned.
                symbol.AppSave(tran, db);
                symbol.AppLoad(tran, db);
                handleString = symbol.Handle;

                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("回路／機器シンボル配置 Commit：handle={0}", symbol.Handle);

            }
            catch (System.Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("シンボル配置処理（配置内部処理）エラー", ex);
                // The current reference is erased before the exception is rethrown; the caller
                // does not commit this transaction.
                if (bRef != null)
                {
                    bRef.Erase();
                }
                throw;
            }

            if (bRef != null)
                bRef.Dispose();

            return new SymbolInsertResult()
            {
                IsOk = true,
                IsContinue = isContinue,
                InsertedSymbolHandle = handleString,
                ModifiedSegments = modifiedSegments
            };
        }

        private void SetLocation(Transaction tr, Database db, PageSymbol symbol)
        {
            string innerBoardName = EVNETO.Cabinet.InnerBoard.GetRefEditBoardName();
            string location = this.CurrentPage.Location;
            if (!string.IsNullOrEmpty(innerBoardName))
            {
                // A non-empty inner board name replaces the page's own location.
                location = innerBoardName;
            }
            LocationFactory lookup = new LocationFactory();
            lookup.SetLocationToSymbol(tr, db, this.CurrentPage.Id.Id, symbol, location);
        }
    }
}
