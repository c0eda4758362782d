/*
 * Moves one symbol on the current page by dragging it, and updates the wiring connected to it. The
 * command keeps asking for a pick until the user cancels or picks a block reference that resolves
 * to a CircuitSymbol or DeviceSymbol. A matching MoveExecutor is then built for that symbol. The
 * executor drives the drag preview and, once a point is accepted, applies the move in a page
 * transaction, with location bookkeeping done before and after the move. The wire elements it
 * reports as modified are redrawn, their wire info is refreshed, and DeleteWireNoSymbol runs.
 * Finally, the tracker fetched at the start decides whether connected pages are updated, and
 * reference handles are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Common.Symbol;
using System.Collections;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    public class CmdMoveSymbol : PageCommand
    {
        [CommandMethod("EVNETO", "MoveSymbol", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            // Declared outside the try so the finally block can dispose it. It stays null when
            // Init fails, which is why the dispose is null-conditional.
            UCSReseter ucsReseter = null;

            try
            {
                if (!Init())
                {
                    return;
                }

                var doc = Application.DocumentManager.MdiActiveDocument;
                var ed = doc.Editor;
                ucsReseter = new UCSReseter(ed);

                // 図面にresetUCSSettingを必ず反映させる。
                IEnumerable<TypedValue> filterValues = null;
                MoveExecutor executor = null;
                SelectionSet watariSymbolSet = null;

                // Fetched before any pick or change. Its Evaluate result at the end decides
                // whether ConnectedPageUpdater runs.
                var symbolTracker = WatariSymbolTracker.GetTracker(doc, _pageInfo);

                // Modified wire elements are sorted into these two lists after the move. Both
                // lists stay empty when the pick or drag is cancelled, and then the redraw step
                // below is skipped.
                var modifiedNumberedSegments = new List<WireElement>();
                var modifiedPlainSegments = new List<WireElement>();


                // Repeats the pick until the user cancels or a pick produces an executor. Picks
                // that do not resolve to a symbol, or resolve to a symbol that is neither circuit
                // nor device, simply prompt again.
                while (true)
                {
                    var opt = new PromptEntityOptions("\n移動するシンボルを選択:");
                    opt.AddAllowedClass(typeof(BlockReference), true);
                    opt.SetRejectMessage("\nシンボルを選択して下さい。");
                    opt.AllowObjectOnLockedLayer = false;
                    var res = UsePickOrPromptSelector.GetEntity(ed, opt);
                    if (Misc.IsCancel(res))
                    {
                        watariSymbolSet = null;
                        break;
                    }
                    if (res.ObjectId != ObjectId.Null)
                    {
                        PageSymbol symbol = null;
                        // Symbol lookup and the lock-layer filter both need a read transaction.
                        // The filter is read only on the first pick that reaches this point, and
                        // is reused for trimming, node rendering and the info update.
                        CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) => {
                            var factory = new PageObjectFactory(tran, db, pageId);
                            symbol = factory.GetPageSymbol(res.ObjectId);
                            if (filterValues == null)
                            {
                                filterValues = DwgInfoUtils.GetLockLayersFilterString(db);
                            }
                            return true;
                        });

                        // ※以下の処理で、シンボルのサブクラス(これ以上の派生なし）に
                        // 関連している図面上要素を、シンボルの移動に合わせて正しく
                        // 移動する処理のための移動処理クラスを生成する。
                        var trimTool = new SegmentTrimTool(filterValues);

                        // Only the two symbol subclasses get an executor. Any other PageSymbol
                        // leaves executor null, so the loop continues.
                        if (symbol != null)
                        {
                            if (symbol is CircuitSymbol)
                            {
                                executor = new CircuitSymbolMoveExecutor(symbol as CircuitSymbol, trimTool);
                            }
                            else if (symbol is DeviceSymbol)
                            {
                                executor = new DeviceSymbolMoveExecutor(symbol as DeviceSymbol, trimTool);
                            }

                            if (executor != null)
                            {
                                // The symbol's position before the move is given to the executor
                                // before dragging starts; MovePreview is called with each drag
                                // point after this.
                                executor.PreviewStartPoint = symbol.GetPosition();

                                // The drag selection set holds only the picked block reference.
                                // Breaking here leaves executor and watariSymbolSet both non-null
                                // for the drag step.
                                watariSymbolSet = SelectionSet.FromObjectIds([res.ObjectId]);
                                break;
                            }
                        }
                    }
                }

                if (watariSymbolSet != null && watariSymbolSet.Count > 0)
                {
                    // Object snap is off during this drag. Each sampled point is passed to
                    // executor.MovePreview along with the transform matrix, which it may change by
                    // reference.
                    var samplerRes = UsePickOrPromptSelector.DragWithoutObjectSnap(
                        ed,
                        watariSymbolSet,
                        "\n移動先を指定:",
                        (Point3d pt, ref Matrix3d mat) =>
                        {
                            return executor.MovePreview(pt, ref mat);
                        });

                    if (samplerRes.Status == PromptStatus.OK)
                    {
                        // Location data is captured before Execute and written back only after
                        // Execute succeeds. If Execute returns false, or the executor's symbol is
                        // not a PageSymbol, the lambda returns false and no wire elements are
                        // collected.
                        CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                        {
                            var locationFactory = new LocationFactory();
                            var pageSymbol = executor.symbol as PageSymbol;
                            if (pageSymbol != null)
                            {
                                var beforeLocations = locationFactory.BeforChangeLocationFromSymbolMove(tran, db, _pageInfo.Id.Id, new PageSymbol[] { pageSymbol });
                                if (executor.Execute(tran, db, ed))
                                {
                                    locationFactory.AfterChangeLocationFromSymbol(tran, db, _pageInfo.Id.Id, new PageSymbol[] { pageSymbol }, _pageInfo.Location, beforeLocations);
                                    if (executor.ModifiedWireElements != null && executor.ModifiedWireElements.Any())
                                    {
                                        foreach (var elem in executor.ModifiedWireElements)
                                        {
                                            // Elements are split by whether a wire-number symbol
                                            // is attached. Both lists are joined again below, so
                                            // the split only sets the order: numbered segments
                                            // come before plain ones.
                                            if (elem.GetWireNoSymbol(tran, db) != null)
                                            {
                                                modifiedNumberedSegments.Add(elem);
                                            }
                                            else
                                            {
                                                modifiedPlainSegments.Add(elem);
                                            }
                                        }
                                    }
                                    return true;
                                }
                            }
                            return false;
                        });
                    }
                }

                if (modifiedNumberedSegments.Any() || modifiedPlainSegments.Any())
                {
                    // セグメントを再描画しジャンクションノードの移動を反映させる

                    var segmentList = new List<string>();
                    segmentList.AddRange(modifiedNumberedSegments.Select(elem => elem.Handle));
                    segmentList.AddRange(modifiedPlainSegments.Select(elem => elem.Handle));

                    // The node renderer and the info updater both use the lock-layer filter read
                    // at the first pick. They receive the same handle list.
                    var tool = new WireNodeRenderer(_pageInfo, filterValues);
                    tool.RenderNodes(doc, segmentList);

                    var infoUpdater = new WireInfoUpdater(_pageInfo, filterValues);
                    infoUpdater.ExecuteFillOrClear(doc, segmentList, false);

                    // Runs in its own transaction, after the nodes and wire info have been
                    // redrawn.
                    CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageId) =>
                    {
                        // 配線番シンボルの削除
                        MoveExecutor.DeleteWireNoSymbol(tran, db, ed);

                        return true;
                    });
                }

                // The pattern matches only when Evaluate returns a non-null string sequence. Any
                // other result skips the connected-page update.
                if (symbolTracker.Evaluate() is IEnumerable<string> connected)
                {
                    SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    ConnectedPageUpdater.ExecuteCommand(doc, connected, null);
                }

                // Runs on every path that completes normally, including a cancelled pick or drag.
                CmdJumpSymbol.RefreshReferenceHandle(this._pageInfo.Id.Id, doc);
                return;
            }
            catch (System.Exception e)
            {
                // Any exception is logged and shown to the user with its message. The finally
                // block still disposes the reseter and exits.
                SystemManager.Instance.LOGGER.Fatal("移動", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "移動", e.Message);
            }
            finally
            {
                ucsReseter?.Dispose();

                // Exit runs on every path, including the early return after a failed Init.
                this.Exit();
            }
        }
    }
}
