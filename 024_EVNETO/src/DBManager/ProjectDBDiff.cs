/*
 * Tracks how a project database changes during an edit and keeps the result in a temporary
 * database, so that drawing documents affected by the change can be flagged. An instance snapshots
 * the symbol, wire, wire element, board, cabinet and cable tables when it is constructed.
 * DetectDiff later rereads the same tables and turns the differences into ChangedSymbol entries
 * carrying terminal pairs, related handles and the report sheets they touch. It then merges them
 * with the entries already saved in the temporary database. Separately, a static hook runs when a
 * page that belongs to a project is activated: it reads the saved entries back, attaches page
 * names, and passes any entry that carries a change to the error box.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using EVNETO.Cabinet;
using EVNETO.Command.Cable;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

#nullable enable

namespace EVNETO.DBManager
{
    /// <summary>
    /// プロジェクトデータベースを監視するクラス。
    /// 差分を検出し、変更情報を保持する。
    /// </summary>
    [SupportedOSPlatform("windows")]
    internal class ProjectDBDiff
    {
        #region Fields
        /// <summary>
        /// EVNETO_Symbolテーブルの差分を保持するオブジェクト
        /// </summary>
        private DBTableDiff? _diffSymbol;

        /// <summary>
        /// EVNETO_Wireテーブルの差分を保持するオブジェクト
        /// </summary>
        private DBTableDiff? _diffWire;

        /// <summary>
        /// EVNETO_WireElementテーブルの差分を保持するオブジェクト
        /// </summary>
        private DBTableDiff? _diffWireElement;

        /// <summary>
        /// 差分検出する前のケーブル情報
        /// </summary>
        private List<CableRecord>? _beforeCable;

        /// <summary>
        /// 差分検出する前の機器情報
        /// </summary>
        private List<InnerBoard>? _beforeBoards;

        /// <summary>
        /// 差分検出する前の盤情報
        /// </summary>
        private List<CabinetShape>? _beforeCabinets;
        #endregion

        #region Methods
        /// <summary>
        /// 初期化処理
        /// </summary>
        public static void OnInitialize()
        {
            // 図面が開かれたら記録したものと差分を確認する
            Application.DocumentManager.DocumentToBeActivated += new DocumentCollectionEventHandler(OnDocumentToBeActivated);
        }

        /// <summary>
        /// ドキュメントが切り替わらいだとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private static void OnDocumentToBeActivated(object? sender, DocumentCollectionEventArgs e)
        {
            // Monitoring can be switched off through DBTreeManager; while it is off, page
            // activations schedule no check at all.
            if (DBTreeManager.Instance.DisableMonitoring)
            {
                return;
            }
            // プロジェクトに登録されていなければ終了
            if (SystemManager.Instance.ProjectTreeManager.GetPageNode(e.Document) == null)
            {
                return;
            }
            //アイドル状態になったら差分を確認する
            //差分画面を表示させるのはマルチスレッド非対応なので
            AppIdleManager.Instance.Regist(CheckOnIdle);
        }

        /// <summary>
        /// Idle状態になったときに差分を確認する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private static void CheckOnIdle(object? sender, EventArgs e)
        {
            // Unsubscribing from Application.Idle before any early return keeps this check from
            // running again on every later idle event.
            Application.Idle -= CheckOnIdle;

            // LTだったら終了
            if (AppConstants.AppEdition == AppConstants.eEdition.LT)
            {
                return;
            }

            // The check uses whichever document is active when the application goes idle, not the
            // document from the activation event, so a quick series of switches is judged by the
            // page that ends up active.
            var pageNode = SystemManager.Instance.ProjectTreeManager.GetPageNode(Application.DocumentManager.MdiActiveDocument);
            if (pageNode == null)
            {
                return;
            }

            var projNode = SystemManager.Instance.ProjectTreeManager.GetProjectNode(pageNode);
            if (projNode == null)
            {
                return;
            }

            var tempDBPath = projNode.GetTemporaryDBPath();
            // _projDBPath is static and shared by all calls, and nothing in this class removes
            // entries from it. Each temporary database path is therefore checked only once, on the
            // first activated page of that project; activating a second page of the same project
            // returns here.
            if (_projDBPath.Contains(tempDBPath))
            {
                // 発生図面がプロジェクトの最初の一枚目であること
                // ドキュメントが切り替わって、プロジェクトを再チェックしていないこと
                return;
            }
            // The path is recorded before the read below, so a project whose check returns
            // nothing, or fails, is not checked again on later activations.
            _projDBPath.Add(tempDBPath);

            // A null result means the saved table had no entries, had an unreadable row and was
            // just cleared, or the project node was missing.
            var changedSymbols = GetChangedSymbolRecords(projNode);

            // 差分があればエラーボックスに追加する
            if (changedSymbols != null)
            {
                // Only entries flagged by HasChange reach the error box; a saved list in which
                // every entry reports no change is ignored.
                if (changedSymbols.Any(x => x.HasChange))
                {
                    DBTreeManager.Instance.AddItemToErrorBox(projNode.DBPath, changedSymbols, true);
                }
            }
        }

        /// <summary>
        /// 作成されている一時DBを参照し、差分を格納する
        /// </summary>
        private static IEnumerable<ChangedSymbol>? GetChangedSymbolRecords(ProjectNode? projNode)
        {
            if (projNode == null)
            {
                return null;
            }
            SystemManager.Instance.LOGGER.Info("Get changed symbols from DB.");
            // The adapter works on the temporary database derived from the project node, not on
            // the project database. It is disposed when the method returns, including on the
            // clear-and-return branch.
            using var adapter = new DBConnectionAdapter(projNode.GetTemporaryDBPath());

            // The table is created before the select runs, so a project that never saved any
            // differences still reaches the select. If no rows come back, the method falls through
            // to the null return at the end.
            adapter.ExecuteNonQuery(ChangedSymbol.QueryCreateTempTable);
            var diffTbl = adapter.Execute(ChangedSymbol.QueryTempTable);
            if (diffTbl != null)
            {
                var changedSymbols = diffTbl.AsEnumerable().Select(r => ChangedSymbol.ParseRow(r)).ToList();
                if (changedSymbols.Any(x => x == null))// データが壊れている場合はクリア
                {
                    // ParseRow gives null for a row it cannot read. One such row is treated as
                    // damage to the whole saved table, so every row is dropped and nothing is
                    // reported for this project.
                    SystemManager.Instance.LOGGER.Warn("Reading record failed. Clear all records.");
                    foreach (DataRow row in diffTbl.Rows)
                    {
                        row.Delete();
                    }
                    // The loop above only marks the rows as deleted; Update writes those deletions
                    // to the temporary database file.
                    adapter.Update(diffTbl);
                    return null;
                }

                if (changedSymbols.Any())
                {
                    // Page names live in the project database, not the temporary one, so a second
                    // connection is opened just to read the page table.
                    using var conn = new DBConnection(projNode.DBPath, true);
                    var pageTbl = conn.Execute(DBTreeManager.QueryPage);
                    // SetPageInfo also stamps each entry with the project database path, which
                    // UpdateDBChangedSymbolRecord later uses to find the temporary database again.
                    SetPageInfo(changedSymbols, pageTbl, projNode.DBPath);
                    return changedSymbols;
                }
            }

            return null;
        }
        #endregion
        #region Properties
        /// <summary>
        /// プロジェクトDBパス
        /// </summary>
        public string DBPath { get; private set; }

        /// <summary>
        /// 一時DBパス
        /// </summary>
        public string TempDBPath { get; private set; }

        /// <summary>
        /// 検出された記号の参照情報
        /// </summary>
        public IEnumerable<ChangedSymbol>? ChangedSymbols { get; private set; } = null;

        /// <summary>
        /// 現在の記号図で検出された記号の参照情報
        /// </summary>
        public IEnumerable<ChangedSymbol>? CurrentChangedSymbols { get; private set; } = null;
        #endregion
        #region Constants
        /// <summary>
        /// 記号テーブルクエリ
        /// </summary>
        private static readonly string QueryPageSymbol = $"SELECT {ProjectDBDef.DWG_PageSymbol.Handle}, {ProjectDBDef.DWG_PageSymbol.PageNodeId}, " +
            $"{ProjectDBDef.DWG_PageSymbol.Tag}, {ProjectDBDef.DWG_PageSymbol.LocationNo}, " +
            $"{ProjectDBDef.DWG_PageSymbol.Maker}, {ProjectDBDef.DWG_PageSymbol.CatalogNo}, {ProjectDBDef.DWG_PageSymbol.SymbolGroupType}, " +
            $"{ProjectDBDef.DWG_PageSymbol.X}, {ProjectDBDef.DWG_PageSymbol.Y}, {ProjectDBDef.DWG_PageSymbol.Attributes} " +
            $"FROM {ProjectDBDef.TableNames.DWG_PageSymbol}";

        /// <summary>
        /// 機器情報テーブルクエリ
        /// </summary>
        private static readonly string QueryBoard = $"SELECT " +
            $"* " +
            $"FROM {ProjectDBDef.TableNames.DWG_Board}";

        /// <summary>
        /// 盤キャビネットテーブルクエリ
        /// </summary>
        private static readonly string QueryCabinet = $"SELECT " +
            $"* " +
            $"FROM {ProjectDBDef.TableNames.DWG_Cabinet}";

        /// <summary>
        /// EVNETO_WireElement用クエリ
        /// </summary>
        private static readonly string QueryWireElement = $"SELECT " +
            $"* " +
            $"FROM {ProjectDBDef.TableNames.DWG_WireElement}";
        #endregion
        #region Private Fields
        /// <summary>
        /// チェック済みのプロジェクトDBパスリスト
        /// </summary>
        private static List<string> _projDBPath = new List<string>();
        #endregion
        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="conn">接続オブジェクト</param>
        public ProjectDBDiff(DBConnection conn)
        {
            // Both paths are fixed here. DetectDiff reopens DBPath for the after-state and writes
            // the merged results to TempDBPath, so the connection passed in must be on the project
            // database that will later be compared.
            DBPath = conn.Path;
            TempDBPath = ProjectNode.GetTemporaryDBPath(conn.Path);
            // The snapshot is taken at construction. The object therefore has to be built before
            // the edit it is meant to detect; if it is built afterwards, the comparison finds no
            // differences.
            BeforeUpdate(conn);
        }

        /// <summary>
        /// テーブル更新前の状態を記録する
        /// </summary>
        /// <param name="conn">接続オブジェクト</param>
        private void BeforeUpdate(DBConnection conn)
        {
            try
            {
                SystemManager.Instance.LOGGER.Info("DWG_Cabinetテーブルの作成開始");
                // The cabinet, board and cable tables are created before any snapshot is read, so
                // the selects further down have a table to read even in a project database that
                // lacked them.
                conn.Execute(CabinetShape.QueryCreateTable);
                SystemManager.Instance.LOGGER.Info("DWG_Cabinetテーブルの作成完了");
                CabinetManager.UpdateBoardDBTable(conn);
                SystemManager.Instance.LOGGER.Info("DWG_Boardテーブルの作成開始");
                conn.Execute(InnerBoard.QueryCreateTable);
                SystemManager.Instance.LOGGER.Info("DWG_Boardテーブルの作成完了");

                CableRecord.CreateCableTable(conn);

                SystemManager.Instance.LOGGER.Info("DWG_PageSymbolテーブルの値の取得開始");
                // Each diff object is built from the table as it is now. DetectDiff later passes
                // the current table to GetDiff and reads OldTable to reach rows that no longer
                // exist.
                _diffSymbol = new SymbolTableDiff(conn.Execute(QueryPageSymbol));
                SystemManager.Instance.LOGGER.Info("DWG_PageSymbolテーブルの値の取得完了");

                SystemManager.Instance.LOGGER.Info("DWG_WireElementとDWG_SenbanSymbolテーブルの値の取得開始");
                _diffWire = new DBTableDiff(conn.Execute(WireInfoRecord.QueryWireInfo));
                SystemManager.Instance.LOGGER.Info("DWG_WireElementとDWG_SenbanSymbolテーブルの値の取得完了");

                SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルの値の取得開始");
                _diffWireElement = new DBTableDiff(conn.Execute(QueryWireElement));
                SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルの値の取得完了");
                _beforeBoards = new List<InnerBoard>();
                foreach (var row in conn.Execute(QueryBoard).AsEnumerable())
                {
                    _beforeBoards.Add(InnerBoard.FromDataRaw(row));
                }
                // Rows that FromDataRaw cannot turn into a board come back as null and are removed
                // here, so the snapshot holds only readable boards; cabinets are treated the same
                // way below.
                _beforeBoards.RemoveAll(x => x == null);

                _beforeCabinets = new List<CabinetShape>();
                SystemManager.Instance.LOGGER.Info("DWG_Cabinetテーブルの値の取得開始");
                foreach (var row in conn.Execute(QueryCabinet).AsEnumerable())
                {
                    _beforeCabinets.Add(CabinetShape.FromDataRow(row));
                }
                SystemManager.Instance.LOGGER.Info("DWG_Cabinetテーブルの値の取得完了");
                _beforeCabinets.RemoveAll(x => x == null);

                // The same -1 argument is passed in GetCableChanges, so the before and after cable
                // lists are read with the same filter.
                _beforeCable = CableRecord.GetRecords(conn, -1);
            }
            catch (Exception err)
            {
                // Any failure is logged and swallowed. Fields assigned before the failure keep
                // their values and the rest stay null; DetectDiff returns false when the symbol or
                // wire snapshot is missing.
                SystemManager.Instance.LOGGER.Error("更新前のDBテーブル取得エラー", err);
            }
        }

        /// <summary>
        /// 差分を検出する
        /// </summary>
        /// <returns>true:差分あり, false:差分なし</returns>
        public bool DetectDiff()
        {
            SystemManager.Instance.LOGGER.Info("プロジェクトDBの差分検出開始");

            // A missing project file, or a symbol or wire snapshot that BeforeUpdate could not
            // take, ends detection with false. This is the only way the method returns false.
            if (!(File.Exists(DBPath)) || (_diffSymbol == null) || (_diffWire == null))
            {
                SystemManager.Instance.LOGGER.Error("未初期化");
                return false;
            }

            List<ChangedSymbol>? changedSymbols = null;
            // This one connection stays open for the rest of detection and also serves the cable
            // queries, the report query and the page query. The temporary database is touched only
            // at the end, through MergeWithDB.
            using (var conn = new DBConnection(DBPath, true))
            {
                SystemManager.Instance.LOGGER.Info($"プロジェクトDBパス:{DBPath}");
                var symbolTbl = conn.Execute(QueryPageSymbol);
                var wireTbl = conn.Execute(WireInfoRecord.QueryWireInfo);
                var wireElementTbl = conn.Execute(QueryWireElement);

                // After these calls, each diff object's AllDiff lists the rows that differ from
                // the snapshot, each with a State and per-column Values.
                _diffSymbol.GetDiff(symbolTbl);
                _diffWire.GetDiff(wireTbl);
                _diffWireElement.GetDiff(wireElementTbl);

                // Every changed symbol row becomes one entry keyed by page and handle. Entries
                // added later by the helpers below start with state None, which marks a symbol
                // that did not change itself but is connected to a change.
                changedSymbols = _diffSymbol.AllDiff.Select(x => new ChangedSymbol(x.PageNodeId, x.Handle, x.State)).ToList();
                // addOrRelate(relatedVal, pageId, status, val) does nothing when relatedVal is
                // empty. If there is no entry for pageId and relatedVal, it adds one built from
                // status and val. Otherwise it appends a non-empty val to that entry's
                // RelatedHandles when it is not already there. Example: the first call with ("H2",
                // 3, None, "H1") adds an entry for H2 on page 3; a later call with val "H5" only
                // appends H5 to that entry's RelatedHandles.
                var addOrRelate = new Action<string, long, ObjectDiff.eState, string?>((relatedVal, pageId, status, val) =>
                {
                    if (string.IsNullOrEmpty(relatedVal))
                    {
                        return;
                    }
                    if (!changedSymbols.Any(x => x.PageNodeId == pageId && x.Handle == relatedVal))
                    {
                        changedSymbols.Add(new ChangedSymbol(pageId, relatedVal, status, val));
                        return;
                    }
                    if (string.IsNullOrEmpty(val))
                    {
                        return;
                    }
                    var srcSym = changedSymbols.Where(x => x.PageNodeId == pageId && x.Handle == relatedVal).FirstOrDefault();
                    if (srcSym != null && !srcSym.RelatedHandles.Contains(val))
                    {
                        srcSym.RelatedHandles.Add(val);
                    }
                });
                // addSymbol collects both the previous and the current value of a handle column,
                // so a wire reconnected from one symbol to another marks both. Example: Before
                // "A1" and Current "B2" add A1 and B2 with state None when they are missing; equal
                // values count once through Distinct, and existing entries keep their state.
                var addSymbol = new Action<ValueDiff, long>((val, pageId) =>
                {
                    var handles = new List<string>();
                    if (val.Current != null)
                    {
                        handles.Add(val.Current.ToString());
                    }
                    if (val.Before != null)
                    {
                        handles.Add(val.Before.ToString());
                    }
                    foreach (var handle in handles.Distinct())
                    {
                        if (!changedSymbols.Any(x => x.PageNodeId == pageId && x.Handle == handle))
                        {
                            changedSymbols.Add(new ChangedSymbol(pageId, handle, ObjectDiff.eState.None));
                        }
                    }
                });
                // Only edits to a symbol's tag or attribute columns trigger the wire-element
                // lookup below; a move or a change to any other column alone does not.
                var RelatedToNewListColumns = new List<string>
                {
                    $"{ProjectDBDef.DWG_PageSymbol.Tag}",
                    $"{ProjectDBDef.DWG_PageSymbol.Attributes}"
                };
                foreach (var sym in _diffSymbol.AllDiff)
                {
                    // 下線リストのみ編集対象になるよう。
                    bool ListUpdate = sym.Values.Any(x => x.HasChange && RelatedToNewListColumns.Contains(x.Name));

                    // 端子名前が編集されたら
                    var handle = sym.Handle;
                    var pageId = sym.PageNodeId;

                    if (ListUpdate)
                    {
                        // EVNETO_WireElementから該当するhandleのデータを抽出
                        DataRow[]? ToNewListRow = null;
                        DataRow[]? ToOldListRow = null;
                        // Added and modified symbols are looked up in the current wire-element
                        // table. Deleted symbols are looked up in the snapshot, because their
                        // elements may already be gone from the current table.
                        if (sym.State == ObjectDiff.eState.Added || sym.State == ObjectDiff.eState.Modified)
                        {
                            // Rows where the symbol is the FromHandle are the lists it feeds; rows
                            // where it is the ToHandle are the lists that feed it.
                            ToNewListRow = wireElementTbl.Select(
                                $"{ProjectDBDef.DWG_WireElement.FromHandle} = '{handle}' AND {ProjectDBDef.DWG_WireElement.PageNodeId} = {pageId}");
                            ToOldListRow = wireElementTbl.Select(
                                $"{ProjectDBDef.DWG_WireElement.ToHandle} = '{handle}' AND {ProjectDBDef.DWG_WireElement.PageNodeId} = {pageId}");
                        }
                        else if (sym.State == ObjectDiff.eState.Deleted)
                        {
                            ToNewListRow = _diffWireElement.OldTable.Select(
                                $"{ProjectDBDef.DWG_WireElement.FromHandle} = '{handle}' AND {ProjectDBDef.DWG_WireElement.PageNodeId} = {pageId}");
                            ToOldListRow = _diffWireElement.OldTable.Select(
                                $"{ProjectDBDef.DWG_WireElement.ToHandle} = '{handle}' AND {ProjectDBDef.DWG_WireElement.PageNodeId} = {pageId}");
                        }

                        var modTablesToNewList = ToNewListRow.AsEnumerable().Select(r => new WireInfoRecord(r));
                        var modTablesToOldList = ToOldListRow.AsEnumerable().Select(r => new WireInfoRecord(r));
                        
                        foreach (var wire in modTablesToNewList)
                        {
                            // リストの作成元
                            var addedHandle = wire.ToSymbolHandle;
                            var givenHandle = wire.FromSymbolHandle;

                            var source = givenHandle;
                            // For elements leaving the edited symbol, the From side is the source.
                            // The To symbol is appended to the source entry's RelatedHandles, then
                            // addOrRelate makes sure the To symbol has an entry that points back
                            // to the source. The source lookup matches by handle only, on any
                            // page.
                            var givenSym = changedSymbols.Where(sym => sym.Handle == source).FirstOrDefault();
                            if (changedSymbols != null && !string.IsNullOrEmpty(addedHandle) && !givenSym.RelatedHandles.Contains(addedHandle))
                            {
                                givenSym.RelatedHandles.Add(addedHandle);
                            }
                            addOrRelate(addedHandle, pageId, ObjectDiff.eState.None, source);
                        }
                        foreach (var wire in modTablesToOldList)
                        {
                            // リストの作成元
                            var givenHandle = wire.FromSymbolHandle;
                            var addedHandle = wire.ToSymbolHandle;

                            // This mirrors the loop above. Here the edited symbol is the To side,
                            // so the From symbol is recorded as related and given an entry that
                            // points back to the edited symbol.
                            var source = addedHandle;
                            var givenSym = changedSymbols.Where(sym => sym.Handle == source).FirstOrDefault();
                            if (changedSymbols != null && !string.IsNullOrEmpty(givenHandle) && !givenSym.RelatedHandles.Contains(givenHandle))
                            {
                                givenSym.RelatedHandles.Add(givenHandle);
                            }

                            addOrRelate(givenHandle, pageId, ObjectDiff.eState.None, source);
                        }
                    }
                }
                // 下線線種変更。
                var LineTypeColumns = new List<string>
                {
                    $"{ProjectDBDef.DWG_SenbanSymbol.WireName}",
                    $"{ProjectDBDef.DWG_SenbanSymbol.Color}",
                    $"{ProjectDBDef.DWG_SenbanSymbol.Kind}",
                    $"{ProjectDBDef.DWG_SenbanSymbol.Desc}",
                    $"{ProjectDBDef.DWG_SenbanSymbol.Width}",
                    $"{ProjectDBDef.DWG_SenbanSymbol.WireNumberType}"
                };
                foreach (var wire in _diffWire.AllDiff)
                {
                    //端子台名(FromHandle)
                    bool LineTypeUpdate = wire.Values.Any(x => x.HasChange && LineTypeColumns.Contains(x.Name));

                    // GetValue gives the before and current value of one column. Passing it whole
                    // to addSymbol lets a reconnected wire mark both its old and its new symbol.
                    ValueDiff val = wire.GetValue($"{ProjectDBDef.DWG_WireElement.FromHandle}");
                    ValueDiff val2 = wire.GetValue($"{ProjectDBDef.DWG_WireElement.FromTerminalNo}");
                    ValueDiff val3 = wire.GetValue($"{ProjectDBDef.DWG_WireElement.WireNo}");

                    if ((val.HasChange || val2.HasChange || val3.HasChange)|LineTypeUpdate)
                    //端子台名か端子番号が編集されたら
                    {
                        addSymbol(val, wire.PageNodeId);
                    }

                    //端子台名(ToHandle)
                    ValueDiff val4 = wire.GetValue($"{ProjectDBDef.DWG_WireElement.ToHandle}");
                    ValueDiff val5 = wire.GetValue($"{ProjectDBDef.DWG_WireElement.ToTerminalNo}");
                    if ((val4.HasChange || val5.HasChange || val3.HasChange)|LineTypeUpdate)
                    {
                        addSymbol(val4, wire.PageNodeId);
                    }
                }

                // 下線始点終点の端子情報を算出する
                var ojbWire = new WireInfoRecordComparer();
                // Snapshot rows are unioned after the current rows using a comparer keyed on page
                // and handle. Union keeps the first occurrence, so a wire present in both tables
                // appears once in its current form, and a deleted wire appears only in its
                // snapshot form.
                var modWires = _diffWire.OldTable.AsEnumerable().Select(r => new WireInfoRecord(r));
                var allWires = wireTbl.AsEnumerable().Select(r => new WireInfoRecord(r))
                    .Union(modWires, ojbWire);

                var ojbSymbol = new PageSymbolRecordComparer();
                var modeSymbols = _diffSymbol.OldTable.AsEnumerable().Select(r => new PageSymbolRecord(r, true));
                // Symbols are combined the same way, so a deleted symbol can still supply its
                // location, tag, maker and catalogue number.
                var allSymbols = symbolTbl.AsEnumerable().Select(r => new PageSymbolRecord(r, true)).Union(modeSymbols, ojbSymbol);

                // The same cabinet manager serves the board lookups below and GetCabinetChanges,
                // so both read the current board state from one source.
                var cabiMgr = CabinetManager.GetManager(DBPath, true);

                foreach (var changedSym in changedSymbols)
                {
                    // An entry whose record is found in neither the current nor the snapshot table
                    // is logged and left without attributes or terminal pairs.
                    var symbol = allSymbols.FirstOrDefault(x => x.PageNodeId == changedSym.PageNodeId && x.Handle == changedSym.Handle);
                    if (symbol == null)
                    {
                        SystemManager.Instance.LOGGER.Warn("PageSymbolRecord is null.");
                        continue;
                    }
                    changedSym.Location = symbol.LocationNo;
                    changedSym.Tag = symbol.Tag;
                    changedSym.SymbolGroup = symbol.SymbolGroupType;
                    changedSym.Maker = symbol.Maker;
                    changedSym.CatalogNo = symbol.CatalogNo;

                    // Fromが対象の記号図記号のWires
                    var SymFromWires = allWires.Where(r => r.PageNodeId == changedSym.PageNodeId && r.Handle != changedSym.Handle);
                    // 記号に入る下線
                    var NewFromToWires = SymFromWires.Where(w => w.ToSymbolHandle == changedSym.Handle && w.ToPoint.HasValue);
                    // 記号から出る下線
                    var NewSymbolFromWires = SymFromWires.Where(w => w.FromSymbolHandle == changedSym.Handle).ToList();
                    // 始点
                    foreach (var fromWire in NewFromToWires)
                    {
                        // Each incoming wire supplies the From terminal of a pair, numbered by the
                        // wire's ToTerminalNo. Its status is the wire's diff state, or the
                        // SymbolTerminal default when the wire itself did not change.
                        var from = new SymbolTerminal(fromWire.ToTerminalNo, fromWire.WireNo);
                        var dif = _diffWire.AllDiff.FirstOrDefault(x => x.PageNodeId == fromWire.PageNodeId && x.Handle == fromWire.Handle);
                        if (dif != null)
                        {
                            from.Status = dif.State;
                        }

                        SymbolTerminal? to = null;
                        // An outgoing wire is paired with the incoming one when its start X equals
                        // the incoming end X, or its start Y equals the incoming end Y, within
                        // 0.0001. Example: an incoming wire ending at (10, 5) pairs with an
                        // outgoing wire starting at (10, 40). The first match wins.
                        var toWire = NewSymbolFromWires.FirstOrDefault(to => MathUtility.IsEqualReal(fromWire.ToX.Value, to.FromX, 0.0001) || MathUtility.IsEqualReal(fromWire.ToY.Value, to.FromY, 0.0001));
                        if (toWire != null)
                        {
                            to = new SymbolTerminal(toWire.FromTerminalNo, toWire.WireNo);
                            var dif2 = _diffWire.AllDiff.FirstOrDefault(x => x.PageNodeId == toWire.PageNodeId && x.Handle == toWire.Handle);
                            if (dif2 != null)
                            {
                                to.Status = dif2.State;
                            }
                        }
                        // 終点 
                        NewSymbolFromWires.Remove(toWire);
                        changedSym.FromToList.Add(new TerminalFromTo(from, to));
                    }
                    // Outgoing wires left over after pairing become pairs that have only a To
                    // side.
                    foreach (var toWire in NewSymbolFromWires)
                    {
                        var to = new SymbolTerminal(toWire.FromTerminalNo, toWire.WireNo);
                        var dif = _diffWire.AllDiff.FirstOrDefault(x => x.PageNodeId == toWire.PageNodeId && x.Handle == toWire.Handle);
                        if (dif != null)
                        {
                            to.Status = dif.State;
                        }
                        changedSym.FromToList.Add(new TerminalFromTo(null, to));
                    }

                    // 機器の場合、筐体中IDを取得
                    if (changedSym.SymbolGroup == SymbolGroupType.Device && !string.IsNullOrEmpty(symbol.ParentHandle))
                    {
                        // For a device that sits on a board, the board's location replaces the
                        // symbol's own LocationNo. The location of a parent that is not a dummy
                        // takes precedence over the board's own location.
                        var board = cabiMgr.GetBoard(symbol.PageNodeId, symbol.ParentHandle);
                        if (board == null)
                        {
                            // 変更中に削除されていたものについては削除済みデータで作成
                            board = _beforeBoards.FirstOrDefault(b => b.PageNodeId == symbol.PageNodeId && b.Handle == symbol.ParentHandle);
                        }
                        if (board != null)
                        {
                            var loc = board.Location;
                            if (board.Parent != null && !board.Parent.IsDummy)
                            {
                                loc = board.Parent.Location;
                            }
                            changedSym.Location = loc;
                        }
                    }
                }

                // ケーブルの差分
                var changedCables = GetCableChanges(_beforeCable, changedSymbols, conn);
                // Cable and cabinet entries are appended after the terminal pass, so they have no
                // terminal pairs from it, but they still take part in the report matching below.
                changedSymbols.AddRange(changedCables);

                // 盤と内部機器の差分
                var cabiChanges = GetCabinetChanges(_beforeBoards, _beforeCabinets, cabiMgr);
                changedSymbols.AddRange(cabiChanges);

                // This is a deferred query over rows already read. MergeWithDB enumerates it
                // again, which creates a fresh set of ReportXData objects.
                var reportTbl = conn.Execute(DBTreeManager.QueryReport).AsEnumerable().Select(r => ReportXData.FromDataRow(r));

                // 図面文書の正誤
                foreach (var report in reportTbl)
                {
                    // Null reports come from rows that FromDataRow could not read; they are
                    // skipped along with the table-of-contents sheets.
                    if (report == null || report.Category == SheetAttribute.Category.Mokuji)
                    {
                        // 目次は編集判定の対象外にする
                        continue;
                    }
                    foreach (var sym in changedSymbols)
                    {
                        // Parts-list sheets take only entries flagged IsPartsListTarget,
                        // parts-total and net-list sheets take only devices, and cable lists take
                        // only cable entries. Every other category considers all entries.
                        if (report.Category == SheetAttribute.Category.Buhin)
                        {
                            if (!sym.IsPartsListTarget)
                            {
                                continue;
                            }
                        }
                        else if(report.Category == SheetAttribute.Category.BuhinShukei || report.Category == SheetAttribute.Category.NetList)
                        {
                            // 図面部品集計・ネットリストは構成記号、中継端子以外を含めない。
                            if(sym.SymbolGroup != SymbolGroupType.Device)
                            {
                                continue;
                            }
                        }
                        else if(report.Category == SheetAttribute.Category.CableList)
                        {
                            if(sym.ItemType != ChangedSymbol.eItemType.Cable)
                            {
                                continue;
                            }
                        }
                        // A new entry is linked only to reports whose condition it meets but which
                        // do not list it yet, and it then skips the general rule below.
                        if (sym.Status == ObjectDiff.eState.Added)
                        {
                            // 新規の記号は条件に合い、現在の対象になかったらわざと対象にする
                            if (report.IsMatchCondition(sym) && !report.HasSymbol(sym))
                            {
                                sym.ReportHandles.Add(new ReportHandle(report.ReportHandle, report.Category));
                            }
                            continue;
                        }
                        // 対象の記号を含んでいるか、
                        // もしくは、条件に合致していないか。
                        // ※ 変更がない記号も合致していないという扱いになる。
                        //    条件に合致しなくても記号を含んでいる可能性があるので注意
                        if (report.Symbols.Any(x => sym.IsSameHandle(x.Id)) || report.IsMatchCondition(sym))
                        {
                            // Any other entry is linked to a report that already lists its handle,
                            // or whose condition it meets.
                            sym.ReportHandles.Add(new ReportHandle(report.ReportHandle, report.Category));
                        }
                    }
                }

                var pageTbl = conn.Execute(DBTreeManager.QueryPage);
                List<ChangedSymbol>? newSymbols = null;
                using (var adapter = new DBConnectionAdapter(TempDBPath))
                {
                    // MergeWithDB combines this run with the saved entries, drops any entry left
                    // without a report, and rewrites the temporary table.
                    newSymbols = MergeWithDB(changedSymbols, reportTbl, adapter, pageTbl);
                }

                ChangedSymbols = newSymbols;
                // CurrentChangedSymbols is the part of the merged list that also appears in this
                // run's list, as ChangedSymbol equality decides.
                CurrentChangedSymbols = newSymbols.Intersect(changedSymbols);

                bool ret = true;

                // 相手図面の検出内容で更新する
                // A図中のリストがB図記号にある場合は
                // リンク情報の補充を行う
                foreach (var sym in changedSymbols)
                {
                    // リンク設定の場合
                    foreach (var relatedHandle in sym.RelatedHandles)
                    {
                        if (string.IsNullOrEmpty(relatedHandle))
                        {
                            continue;
                        }
                        // Related handles are resolved to entries by handle alone, across pages,
                        // so a list on one page can link to a symbol on another. The first entry
                        // with that handle is used, and a symbol is never added twice.
                        var srcSym = changedSymbols.Where(sym => sym.Handle == relatedHandle).FirstOrDefault();
                        if (srcSym == null)
                        {
                            continue;
                        }
                        if (!sym.RelatedSymbols.Contains(srcSym))
                        {
                            sym.RelatedSymbols.Add(srcSym);
                        }
                    }
                }

                // Once detection has run, the result is true whether or not any difference was
                // found.
                return ret;
            }
        }

        /// <summary>
        /// ケーブル記号の差分を取得する
        /// </summary>
        /// <param name="oldCables">変更する前のケーブル記号</param>
        /// <param name="changedSymbols">検出された差分記号</param>
        /// <param name="conn">接続オブジェクト</param>
        /// <returns>changedSymbols</returns>
        private IEnumerable<ChangedSymbol> GetCableChanges(IEnumerable<CableRecord> oldCables, IEnumerable<ChangedSymbol> changedSymbols, DBConnection conn)
        {
            // 現在のケーブル記号
            var curCables = CableRecord.GetRecords(conn, -1);

            // Cables are matched by EVNETOId. Current cables with no old match are added, and are
            // then removed from the current list so that only surviving cables remain in it.
            var addedItems = new List<CableRecord>();
            addedItems.AddRange(curCables.Where(cur => !oldCables.Any(old => old.EVNETOId.IsSameHandle(cur.EVNETOId))));
            curCables.RemoveAll(cur => addedItems.Contains(cur));

            // Deleted cables are the old cables whose EVNETOId no longer appears among the
            // remaining current cables.
            var deletedItems = oldCables.ToList();
            deletedItems.RemoveAll(old => curCables.Any(cur => cur.EVNETOId.IsSameHandle(old.EVNETOId)));
            


            var modItems = new List<CableRecord>();
            foreach (var cur in curCables)
            {
                // 全線分のハンドル取得
                var segHandles = string.Join(",", cur.SegmentHandles.Select(x => "'" + x?.Replace("'", "''") + "'"));
                // The query collects the symbol handles at both ends of every wire element that
                // makes up this cable on its page.
                var segmentWireDiff = $"SELECT {ProjectDBDef.DWG_WireElement.FromHandle},{ProjectDBDef.DWG_WireElement.ToHandle} FROM {ProjectDBDef.TableNames.DWG_WireElement} " +
                    $"WHERE {ProjectDBDef.DWG_WireElement.PageNodeId} = {cur.PageNodeId} AND {ProjectDBDef.DWG_WireElement.Handle} IN ({segHandles})";
                var modCableElements = conn.Execute(segmentWireDiff);
                var symbolHandles = new List<string>();
                foreach (DataRow elem in modCableElements.AsEnumerable())
                {
                    var ret = elem[ProjectDBDef.DWG_WireElement.FromHandle.ToString()];
                    if (ret != null && ret != DBNull.Value)
                    {
                        symbolHandles.Add(ret.ToString());
                    }
                    ret = elem[ProjectDBDef.DWG_WireElement.ToHandle.ToString()];
                    if (ret != null && ret != DBNull.Value)
                    {
                        symbolHandles.Add(ret.ToString());
                    }
                }

                // A remaining cable counts as modified when a changed entry on its page is one of
                // its terminals, one of its segments, or an end symbol found above. Failing that,
                // it counts as modified when no old cable has the same values. Unchanged cables
                // produce no entry.
                if (changedSymbols.Any(sym => sym.PageNodeId == cur.PageNodeId && 
                (cur.TerminalHandles.Contains(sym.Handle) || cur.SegmentHandles.Contains(sym.Handle) || symbolHandles.Contains(sym.Handle))))
                {
                    modItems.Add(cur);
                }
                else if (!oldCables.Any(old => cur.IsSameValues(old)))
                {
                    // 値が変わっている場合
                    modItems.Add(cur);
                }
            }

            // Keying by the cable record gives one entry per record. The added and modified lists
            // come from disjoint parts of the current list, and the deleted list comes from the
            // old list.
            var cables = new Dictionary<CableRecord, ChangedSymbol>();
            foreach (var add in addedItems)
            {
                var ret = new ChangedSymbol(add.EVNETOId, ObjectDiff.eState.Added);
                cables[add] = ret;
            }
            foreach (var del in deletedItems)
            {
                var ret = new ChangedSymbol(del.EVNETOId, ObjectDiff.eState.Deleted);
                cables[del] = ret;
            }
            foreach (var mod in modItems)
            {
                var ret = new ChangedSymbol(mod.EVNETOId, ObjectDiff.eState.Modified);
                cables[mod] = ret;
            }

            foreach(var cable in cables)
            {
                var trg = cable.Key;
                cable.Value.Tag = trg.Tag;
                cable.Value.Location = trg.Location;
                // IsPrimary chooses between the Primary and Secondary groups. ItemType Cable is
                // the value the cable-list filter in DetectDiff checks.
                cable.Value.SymbolGroup = trg.IsPrimary ? SymbolGroupType.Primary : SymbolGroupType.Secondary;
                cable.Value.ItemType = ChangedSymbol.eItemType.Cable;
            }

            return cables.Values.ToList();
        }

        /// <summary>
        /// 盤と機器の差分を取得する
        /// </summary>
        /// <param name="oldBoards">変更する前の機器</param>
        /// <param name="oldCabinets">変更する前の盤</param>
        /// <param name="cabiMgr">盤管理オブジェクト</param>
        /// <returns>changedSymbols</returns>
        private IEnumerable<ChangedSymbol> GetCabinetChanges(IEnumerable<InnerBoard> oldBoards, IEnumerable<CabinetShape> oldCabinets, CabinetManager cabiMgr)
        {
            var changedSymbols = new List<ChangedSymbol>();
            // 変更対象のBoardが変更されているか見る
            foreach (var oldBoard in oldBoards)
            {
                ChangedSymbol? curSymbol = null;
                // The old board's cabinet is looked up in the cabinet snapshot, so a deleted or
                // modified board reports the cabinet name it had, or null when that cabinet is not
                // in the snapshot.
                var how = oldCabinets.FirstOrDefault(x => x.PageNodeId == oldBoard.ParentPageNodeId &&
                x.Handle == oldBoard.ParentHandle);

                // A board missing from the current manager is deleted. Otherwise name, face and
                // the W, H and T dimensions are compared, with dimensions treated as equal within
                // 0.0001.
                var newBoard = cabiMgr.GetBoard(oldBoard.PageNodeId, oldBoard.Handle);
                if (newBoard == null)
                {
                    curSymbol = new ChangedSymbol(oldBoard.PageNodeId, oldBoard.Handle, ObjectDiff.eState.Deleted);
                }
                else if (oldBoard.Name != newBoard.Name || oldBoard.Face != newBoard.Face || !MathUtility.IsEqualReal(oldBoard.W, newBoard.W, 0.0001)
                            || !MathUtility.IsEqualReal(oldBoard.H, newBoard.H, 0.0001) || !MathUtility.IsEqualReal(oldBoard.T, newBoard.T, 0.0001))
                {
                    curSymbol = new ChangedSymbol(oldBoard.PageNodeId, oldBoard.Handle, ObjectDiff.eState.Modified);
                }

                if (curSymbol != null)
                {
                    curSymbol.ItemType = ChangedSymbol.eItemType.InnerBoard;
                    curSymbol.Tag = oldBoard.Name;
                    curSymbol.Location = how?.Name;
                    curSymbol.SymbolGroup = SymbolGroupType.Device;
                    changedSymbols.Add(curSymbol);
                }
            }

            // Each current cabinet shape is enumerated as a collection of boards. Boards that do
            // not match the snapshot by page and handle are additions, located by their current
            // parent's name.
            var addedBoards = cabiMgr.CabinetShapes.SelectMany(x => x).ToList();
            addedBoards.RemoveAll(cur => oldBoards.Any(old => old.PageNodeId == cur.PageNodeId && old.Handle == cur.Handle));
            foreach (var board in addedBoards)
            {
                var curSymbol = new ChangedSymbol(board.PageNodeId, board.Handle, ObjectDiff.eState.Added);
                curSymbol.ItemType = ChangedSymbol.eItemType.InnerBoard;
                curSymbol.Tag = board.Name;
                curSymbol.Location = board.Parent?.Name;
                curSymbol.SymbolGroup = SymbolGroupType.Device;
                changedSymbols.Add(curSymbol);
            }

            // 変更対象のCabinetが変更されているか見る
            foreach (var oldCabinet in oldCabinets)
            {
                ChangedSymbol? curSymbol = null;
                // Cabinets are compared the same way as boards, with depth D added. This pass
                // reports only deletions and modifications, and sets both Tag and Location to the
                // old name.
                var newCabinet = cabiMgr.CabinetShapes.FirstOrDefault(x => x.PageNodeId == oldCabinet.PageNodeId && 
                    x.Handle == oldCabinet.Handle);
                if (newCabinet == null)
                {
                    curSymbol = new ChangedSymbol(oldCabinet.PageNodeId, oldCabinet.Handle, ObjectDiff.eState.Deleted);
                }
                else if (oldCabinet.Name != newCabinet.Name || !MathUtility.IsEqualReal(oldCabinet.W, newCabinet.W, 0.0001)
                            || !MathUtility.IsEqualReal(oldCabinet.H, newCabinet.H, 0.0001) || !MathUtility.IsEqualReal(oldCabinet.D, newCabinet.D, 0.0001) || !MathUtility.IsEqualReal(oldCabinet.T, newCabinet.T, 0.0001))
                {
                    curSymbol = new ChangedSymbol(oldCabinet.PageNodeId, oldCabinet.Handle, ObjectDiff.eState.Modified);
                }

                if (curSymbol != null)
                {
                    curSymbol.ItemType = ChangedSymbol.eItemType.Cabinet;
                    curSymbol.Tag = oldCabinet.Name;
                    curSymbol.Location = oldCabinet.Name;
                    curSymbol.SymbolGroup = SymbolGroupType.Device;
                    changedSymbols.Add(curSymbol);
                }
            }

            return changedSymbols;
        }

        /// <summary>
        /// 保持されたデータをもとに記号に図面情報を追加する
        /// </summary>
        /// <param name="changedSymbols">検出された差分記号</param>
        /// <param name="pageTbl">図面テーブル</param>
        /// <param name="dbPath">プロジェクトDBパス</param>
        private static void SetPageInfo(List<ChangedSymbol> changedSymbols, DataTable pageTbl, string dbPath)
        {
            // A missing NodeId falls back to -1 and a missing NodeName to null.
            var pageNames = pageTbl.AsEnumerable().Select(r => new
            {
                Id = Misc.GetLong(r, "NodeId", -1),
                Name = Misc.GetString(r, "NodeName", null)
            });

            changedSymbols.ForEach(x =>
            {
                x.DBPath = dbPath;
                // Pages are matched by PageNodeId only. An entry whose page is not in the table
                // still gets a page name, the fixed unknown marker.
                var page = pageNames.FirstOrDefault(p => p.Id == x.PageNodeId);
                x.PageName = page == null ? "*不明*" : page.Name;
            });
        }

        /// <summary>
        /// データベースの修正内容を検出された記号に反映する
        /// </summary>
        /// <param name="sym"></param>
        /// <returns></returns>
        public static bool UpdateDBChangedSymbolRecord(ChangedSymbol sym)
        {
            // 削除の場合
            bool isDelete = false;
            // 状態なしでかつ端子にも変更がない→削除
            if (sym.Status == ObjectDiff.eState.None)
            {
                // 端子に変更がない場合
                if (!sym.FromToList.Any(x => (x.From != null && x.From.Status != ObjectDiff.eState.None) || (x.To != null && x.To.Status != ObjectDiff.eState.None)))
                {
                    // An entry counts as settled when neither it nor any of its terminals carries
                    // a state other than None; its saved row is then removed instead of rewritten.
                    isDelete = true;
                }
            }
            // The temporary database is found from the entry's own DBPath, so that path must
            // already have been set, as SetPageInfo does.
            using (var adapter = new DBConnectionAdapter(ProjectNode.GetTemporaryDBPath(sym.DBPath)))
            {
                // The row is selected by page and handle, with single quotes in the handle
                // doubled; only the first matching row is changed.
                var dt = adapter.Execute(ChangedSymbol.QueryTempTable + $" WHERE PageNodeId = {sym.PageNodeId} AND Handle = '{Convert.ToString(sym.TypedHandle)?.Replace("'", "''")}'");
                if (dt == null || dt.Rows.Count == 0)
                {
                    // A false result means no saved row matched and nothing was written.
                    return false;
                }
                var row = dt.Rows[0];

                if (isDelete)
                {
                    row.Delete();
                }
                else
                {
                    // Otherwise the whole row is overwritten with the entry's current values.
                    row.ItemArray = sym.ToItemArray();
                }

                adapter.Update(dt);
            }
            return true;
        }

        // テーブルの追加文
        private static readonly string AddGroupTypeColumn = $"ALTER TABLE DIFF_Symbol ADD COLUMN {ChangedSymbol.DiffSymbolColumns.SymbolGroupType} INTEGER";
        /// <summary>
        /// 以前に作成された記号記録と結合し、データベースに登録する
        /// </summary>
        /// <param name="changedSymbols">検出された差分記号</param>
        /// <param name="reportDatas">図面文書の情報</param>
        /// <param name="adapter">一時DBの接続オブジェクト</param>
        /// <param name="pageTbl">図面テーブル</param>
        public List<ChangedSymbol> MergeWithDB(IEnumerable<ChangedSymbol>? changedSymbols, IEnumerable<ReportXData> reportDatas, DBConnectionAdapter adapter, DataTable pageTbl)
        {
            // Tables saved before the SymbolGroupType column existed get it added here. Any error
            // while reading the field names or altering the table is ignored and the merge
            // continues.
            adapter.ExecuteNonQuery(ChangedSymbol.QueryCreateTempTable);
            try
            {
                if (adapter.GetFieldNames("DIFF_Symbol") is var fields && fields != null)
                {
                    // グループタイプカラムが見つからない場合
                    if (fields.AsEnumerable().Any(name => name == ChangedSymbol.DiffSymbolColumns.SymbolGroupType.ToString()) == false)
                    {
                        // カラムを追加する。
                        adapter.ExecuteNonQuery(AddGroupTypeColumn);
                    }
                }
            }
            catch (System.Exception)
            {
            }

            var diffTbl = adapter.Execute(ChangedSymbol.QueryTempTable);
            // Saved rows that ParseRow cannot read are skipped, and the rewrite at the end leaves
            // them out of the table.
            var saveSymbols = diffTbl.AsEnumerable().Select(r => ChangedSymbol.ParseRow(r)).Where(x => x != null).ToList();

            if (changedSymbols == null)
            {
                // With no new entries, the saved list is returned unfiltered and the table is not
                // rewritten.
                return saveSymbols;
            }
            foreach (var sym in changedSymbols)
            {
                // Entries are matched with IsSameHandle. Unmatched entries are added unchanged;
                // matched ones are folded into the saved entry, which stays in the list.
                var foundSym = saveSymbols.FirstOrDefault(x => x.IsSameHandle(sym));
                if (foundSym == null)
                {
                    saveSymbols.Add(sym);
                    continue;
                }

                // States combine through UpdateState; for example, a saved Added state plus a new
                // Deleted state becomes None.
                foundSym.Status = UpdateState(foundSym.Status, sym.Status);

                // 保持先にあるもので存在しないものはfromを持っているはず
                foreach (var fromTo in foundSym.FromToList)
                {
                    // Half-filled saved pairs are completed from the new pairs. A missing From is
                    // taken from a new pair whose To has the same Index, and a missing To from a
                    // new pair whose From has the same Index.
                    if (fromTo.From == null)
                    {
                        var update = sym.FromToList.FirstOrDefault(ft => ft.To != null && ft.To.Index == fromTo.To.Index);
                        if (update != null)
                        {
                            fromTo.SetFrom(update.From);
                        }
                    }
                    else if (fromTo.To == null)
                    {
                        var update = sym.FromToList.FirstOrDefault(ft => ft.From != null && ft.From.Index == fromTo.From.Index);
                        if (update != null)
                        {
                            fromTo.SetTo(update.To);
                        }
                    }
                }

                // 変更中に記号追加され、移動したときは追加でいい
                if (foundSym.FromToList.Count < sym.FromToList.Count)
                {
                    // When the new list has more pairs, each new pair whose From Index, or To
                    // Index when it has no From, is absent from the saved list is copied in.
                    foreach (var fromTo in sym.FromToList)
                    {
                        if (fromTo.From != null)
                        {
                            if (!foundSym.FromToList.Any(x => x.From != null && x.From.Index == fromTo.From.Index))
                            {
                                foundSym.FromToList.Add(new TerminalFromTo(fromTo));
                            }
                        }
                        else if (fromTo.To != null)
                        {
                            if (!foundSym.FromToList.Any(x => x.To != null && x.To.Index == fromTo.To.Index))
                            {
                                foundSym.FromToList.Add(new TerminalFromTo(fromTo));
                            }
                        }
                    }
                }

                // Flattening both lists into terminals lets each new terminal update a saved
                // terminal with the same Index or wire number: its state merges through
                // UpdateState and its wire number is overwritten. When the saved entry has no
                // terminals at all, the new pairs are appended unchanged.
                var foundSymbols = foundSym.FromToList.SelectMany(x => new[] { x.From, x.To }).ToList();
                foundSymbols.RemoveAll(x => x == null);
                var addSymbols = sym.FromToList.SelectMany(x => new[] { x.From, x.To }).ToList();
                addSymbols.RemoveAll(x => x == null);
                if (foundSymbols.Count == 0)
                {
                    foundSym.FromToList.AddRange(sym.FromToList);
                }
                else
                {
                    foreach (var term in addSymbols)
                    {
                        var fSym = foundSymbols.FirstOrDefault(t => t.Index == term.Index || t.WireNumber == term.WireNumber);
                        if (fSym != null)
                        {
                            fSym.Status = UpdateState(fSym.Status, term.Status);
                            fSym.WireNumber = term.WireNumber;
                        }
                    }
                }

                // Descriptive attributes and report links always come from the latest run.
                foundSym.Location = sym.Location;
                foundSym.SymbolGroup = sym.SymbolGroup;
                foundSym.Maker = sym.Maker;
                foundSym.CatalogNo = sym.CatalogNo;
                foundSym.Tag = sym.Tag;
                foundSym.ReportHandles.Clear();
                foundSym.ReportHandles.AddRange(sym.ReportHandles);
            }

            // Links to reports that no longer appear in the report query are removed from every
            // entry, matched by page and handle.
            var repHandles = reportDatas.Where(rep => rep != null).Select(rep => rep.ReportHandle);
            saveSymbols.ForEach(sym =>
            {
                // 図面文書が削除された結果
                // 図面文書に関わるものが参照情報から消えるので
                // 図面文書の参照情報も消す
                sym.ReportHandles.RemoveAll(rep => !repHandles.Any(rh => rh.PageNodeId == rep.PageNodeId && rh.Handle == rep.Handle));
            });

            // The copy is filtered so that only entries linked to at least one report are returned
            // and written back; all others leave the table.
            var changeSyms = new List<ChangedSymbol>(saveSymbols);
            // 図面文書で使われない記号は消す
            changeSyms.RemoveAll(x => !x.ReportHandles.Any());

            // 図面情報を設定する。
            SetPageInfo(changeSyms, pageTbl, DBPath);

            // 最後に保持データを更新する
            foreach (var changedRow in diffTbl.AsEnumerable())
            {
                // Every existing row is marked deleted and the kept entries are added back, so
                // after Update the table holds exactly the returned list.
                changedRow.Delete();
            }

            foreach (var symbol in changeSyms)
            {
                var row = symbol.ToItemArray();
                diffTbl.Rows.Add(row);
            }
            adapter.Update(diffTbl);
            return changeSyms;
        }


        /// <summary>
        /// 検出された状態を反映させた状態にする
        /// </summary>
        /// <param name="before">変更される前の状態</param>
        /// <param name="after">変更後の状態</param>
        /// <returns></returns>
        private static ObjectDiff.eState UpdateState(ObjectDiff.eState before, ObjectDiff.eState after)
        {
            // Equal states, or None on either side, leave the other state. Added then Modified
            // stays Added, and Added then Deleted or Deleted then Added cancel to None. Modified
            // then Deleted is Deleted, Modified then Added stays Modified, and Deleted then
            // Modified becomes Modified. Any other pair returns the new state.
            if (before == after)
            {
                return before;
            }
            if (before == ObjectDiff.eState.None)
            {
                return after;
            }
            if (after == ObjectDiff.eState.None)
            {
                return before;
            }

            if (before == ObjectDiff.eState.Added)
            {
                if (after == ObjectDiff.eState.Modified)
                    return ObjectDiff.eState.Added;
                else if (after == ObjectDiff.eState.Deleted)
                    return ObjectDiff.eState.None;
            }
            else if (before == ObjectDiff.eState.Modified)
            {
                if (after == ObjectDiff.eState.Deleted)
                    return ObjectDiff.eState.Deleted;
                else if (after == ObjectDiff.eState.Added)
                    return ObjectDiff.eState.Modified;
            }
            else if (before == ObjectDiff.eState.Deleted)
            {
                if (after == ObjectDiff.eState.Modified)
                    return ObjectDiff.eState.Modified;
                else if (after == ObjectDiff.eState.Added)
                    return ObjectDiff.eState.None;
            }

            return after;
        }
        #endregion
        #region 比較クラス
        /// <summary>
        /// EVNETO_WireElement用の差分比較
        /// </summary>
        private class WireInfoRecordComparer : IEqualityComparer<WireInfoRecord>
        {
            /// <summary>
            /// 差分判定
            /// </summary>
            public bool Equals(WireInfoRecord? x, WireInfoRecord? y)
            {
                // Identity is page plus handle and the other columns are ignored. That is what
                // lets Union drop a snapshot row whose record still exists in the current table.
                if (x == null || y == null)
                    return false;

                return x.PageNodeId == y.PageNodeId && x.Handle == y.Handle;
            }

            /// <summary>
            /// 差分判定時の比較対象要素
            /// </summary>
            public int GetHashCode(WireInfoRecord obj)
            {
                if (obj == null)
                    return 0;

                // Records equal under Equals share both parts, so the XOR of the two hashes is the
                // same for them.
                return (obj.PageNodeId.GetHashCode() ^ obj.Handle.GetHashCode());
            }
        }

        /// <summary>
        /// EVNETO_PageSymbol用の差分比較
        /// </summary>
        private class PageSymbolRecordComparer : IEqualityComparer<PageSymbolRecord>
        {
            /// <summary>
            /// 差分判定
            /// </summary>
            public bool Equals(PageSymbolRecord? x, PageSymbolRecord? y)
            {
                if (x == null || y == null)
                    return false;

                // Uses the same page-plus-handle identity as the wire comparer, here applied to
                // symbol records.
                return x.PageNodeId == y.PageNodeId && x.Handle == y.Handle;
            }

            /// <summary>
            /// 差分判定時の比較対象要素
            /// </summary>
            public int GetHashCode(PageSymbolRecord obj)
            {
                if (obj == null)
                    return 0;

                return (obj.PageNodeId.GetHashCode() ^ obj.Handle.GetHashCode());
            }
        }
        #endregion
    }
}
