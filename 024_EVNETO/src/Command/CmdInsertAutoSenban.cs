/*
 * Runs the SenbanAutoSet command, which numbers a user-selected set of wires in one pass.
 * OnCommand initialises the page and takes a WatariSymbolTracker. InternalExecute then shows the
 * number-style dialog and takes a selection filtered by extended data. Afterwards OnCommand asks
 * the tracker which connected pages need refreshing. MakeSenban runs inside the current page
 * transaction and turns each selected segment or wire-number symbol into a segment, then sorts the
 * segments by the page's ordering rule. Each segment then gets either a new symbol on its line or
 * a renumbered unconfirmed symbol, and a shared StartNumber counter makes the numbers follow the
 * sorted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;


using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using EVNETO.PageObject;
using EVNETO.GUI;
using EVNETO.Common.SQLite;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    public class CmdInsertAutoSenban : PageCommand
    {
        [CommandMethod("EVNETO", "SenbanAutoSet", CommandFlags.Modal)]
        public override void OnCommand()
        {
            try
            {
                // Init comes from PageCommand; when it fails the command returns at once, and the
                // finally block still calls Exit.
                if (!Init()) return;

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // The tracker is obtained before InternalExecute runs and evaluated after it, so
                // its result covers the edits made in between; a null result skips the
                // connected-page update.
                var tracker = WatariSymbolTracker.GetTracker(doc, this._pageInfo);

                InternalExecute(doc);

                var pageNos = tracker.Evaluate();
                if (pageNos != null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    // The page numbers go in the third argument with null as the second;
                    // CmdInsertMultiSegments passes them in the second position instead.
                    ConnectedPageUpdater.ExecuteCommand(doc, null, pageNos);
                }
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("線番自動配置", ex);
                // Exceptions from the dialog, the selection or the transaction are logged and
                // shown to the user rather than rethrown, so the command still ends through Exit.
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "線番自動配置", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        private void InternalExecute(Document doc)
        {
            var editor = doc.Editor;

            EVNETOApp.SystemManager.Instance.LOGGER.Info("自動線番ダイアログ表示");
            //座標・線番表示用
            var usedSenbans = CmdSenbanBase.GetUsedLineNumbers();

            // The form is built from the page's current line-number style in Create mode; its
            // StyleLineNumber property, read later inside the transaction, holds what the user
            // chose.
            FormSenban form = new FormSenban(_pageInfo, _pageInfo.StyleLineNumber, FormSenban.ExecMode.Create);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("自動線番ダイアログ表示開始");
            form.UsedSenban.AddRange(usedSenbans);

            //既存の線番を取得する（ベリファイチェック用）
            var usedSenbansString = CmdSenbanBase.GetUsedLineNumbersString();
            form.UsedSenbanString.AddRange(usedSenbansString);

            // Cancelling the dialog returns before any selection or database change is made.
            if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("自動線番ダイアログ ⇒ キャンセル");
                return;
            }
            EVNETOApp.SystemManager.Instance.LOGGER.Info("自動線番ダイアログ表示完了");

            var ini = new UserIO();
            var mode = ini.GetIntValue(form.Name, "auxiliaryLineMode", 1);

            EVNETOApp.SystemManager.Instance.LOGGER.Info("配線選択開始");
            // The filter admits only entities whose extended data is registered under an
            // application name equal to the Segment type name; MakeSenban still checks each
            // selected object for being a segment or a wire-number symbol.
            SelectionFilter filter = new SelectionFilter(new[] { new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(Segment).Name), });
            PromptSelectionOptions options = new PromptSelectionOptions();
            options.MessageForAdding = "線番を配置する配線を選択:";
            options.MessageForRemoval = "除外する配線を選択:";

            var res = editor.GetSelection(options, filter);
            if (res.Status != PromptStatus.OK)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("自動線番ダイアログ ⇒ キャンセル");
                return;
            }
            // A selection that succeeds but is empty is logged and skipped before any transaction
            // is opened.
            if (res.Value.Count < 1)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("選択件数０件、処理スキップ : mode={0}");
                return;
            }
            EVNETOApp.SystemManager.Instance.LOGGER.Info("配線選択完了");

            EVNETOApp.SystemManager.Instance.LOGGER.Info("自動線番処理実行");
            // ExecuteThrowOnError runs the lambda against the current page and supplies the
            // transaction, database and page node id; exceptions that reach OnCommand are logged
            // there.
            CurrentPageTransaction.ExecuteThrowOnError((tran, db, pageNodeId) =>
            {
                // A new StyleLineNumber is built from the dialog's style plus this page's number
                // and location, because MakeSenban changes its StartNumber and Format while
                // numbering.
                StyleLineNumber useStyle = new StyleLineNumber(form.StyleLineNumber, this._pageInfo.PageNumber, this._pageInfo.Location);

                // The ordering rule comes from the current page's style; it decides how the
                // selected segments are sorted and therefore which segment gets which number.
                OrderInPage order = PageTransactionManager
                    .GetForCurrentPage(doc, null)
                    .Page.StyleType.OrderInPage;

                // 線番作成
                MakeSenban(tran, db, editor, pageNodeId, res.Value, useStyle, order);

                return true;
            });

            // Redraws the screen so the new or renumbered symbols appear once the transaction is
            // done.
            editor.UpdateScreen();
        }

        /// <summary>
        /// Numbers the selected segments inside an open transaction. The selection set is first
        /// reduced to a distinct list of segments, which is sorted with pageOrder and then
        /// processed in that order. useStyle.StartNumber is incremented after each symbol it
        /// creates or renumbers. For example, with a start of 10 and three unnumbered lines sorted
        /// A, B, C, they get 10, 11 and 12.
        /// </summary>
        private void MakeSenban(Transaction tran, Database db, Editor editor, long pageNodeId, SelectionSet ss, StyleLineNumber useStyle, OrderInPage pageOrder)
        {
            // Existing symbols already renumbered in this call, so a symbol reached through
            // several segments is renumbered only once.
            var addWireNos = new List<WireNoSymbol>();

            var processWires = new List<Segment>();

            var factory = new PageObjectFactory(tran, db, pageNodeId);
            PageWire wire;
            Segment targetSegment;
            WireNoSymbol wireNo;

            var lockLayers = EVNETO.Common.Utility.DwgInfoUtils.GetLockLayersFilterString(db);
            var wireCreator = new EditorWireCreator(tran, db, editor, pageNodeId, lockLayers);

            // Lowest handle of each line already given a symbol; every segment of a branched line
            // yields the same minimum, so the line is numbered once even when several of its
            // segments are selected.
            var processedhandle = new List<string>();

            // All wire elements on the page, used to map a wire-number symbol's handle back to the
            // segment that owns it.
            IList<WireElement> getAllWire = factory.GetAllWireElements(db);

            // Clone symbols are loaded once here; those whose SourceWireNoHandle matches a
            // renumbered symbol are updated along with it.
            IEnumerable<WireNoCloneSymbol> allWireNoClones = WireNoUtils.GetAllWireNoCloneSymbols(tran, db);
            IEnumerable<WireNoCloneSymbol> clones = Enumerable.Empty<WireNoCloneSymbol>();

            EVNETOApp.SystemManager.Instance.LOGGER.Info("選択セットの配線、線番から配線を取得開始");
            List<Segment> sortTargets = new List<Segment>();
            foreach (SelectedObject item in ss)
            {
                if (item == null) continue;

                // オブジェクトが配線の場合
                targetSegment = factory.GetWireElement(item.ObjectId) as Segment;
                // The Contains check keeps each segment once, even when it is selected both
                // directly and through its symbol.
                if (targetSegment != null && !sortTargets.Contains(targetSegment))
                {
                    sortTargets.Add(targetSegment);
                }
                // オブジェクトが線番の場合
                else
                {
                    wireNo = WireNoBaseSymbol.GetSymbol(tran, db, item.ObjectId) as WireNoSymbol;

                    if (wireNo != null)
                    {
                        // 線番に対応する配線を取り出す
                        targetSegment = getAllWire.FirstOrDefault(x => x.GetWireNoSymbolHandle() == wireNo.Handle)?.GetSymbol(tran, db) as Segment;

                        if (targetSegment != null && !sortTargets.Contains(targetSegment))
                        {
                            sortTargets.Add(targetSegment);
                        }
                    }

                }
            }
            EVNETOApp.SystemManager.Instance.LOGGER.Info("選択セットの配線、線番から配線を取得完了");
            EVNETOApp.SystemManager.Instance.LOGGER.Info("配線のソート開始");
            // Sorting fixes the numbering order, because StartNumber is consumed in this order by
            // the loop below.
            sortTargets.Sort((src, dst) => { return pageOrder.CompareOrder(src, dst); });
            EVNETOApp.SystemManager.Instance.LOGGER.Info("配線のソート完了");

            // The same dictionary instance is passed to every AddSequenceToAddress call in this
            // loop.
            var SortedByPageReference = new Dictionary<string, int>();
            foreach (var entry_ in sortTargets)
            {
                WireNoSymbol exWireNo = null;
                var entryWire = wireCreator.GetWire(entry_);

                // A segment already flagged as primary keeps its symbol, which is fetched for the
                // renumbering branch below; any other segment may get a new symbol.
                if (entry_.IsWireNoPrimary)
                {
                    exWireNo = entry_.GetWireNoSymbol(tran, db);
                }
                else
                {
                    wire = new PageWire(pageNodeId, entryWire);
                    // ページ内でそのラインの先頭セグメントは処理中を示す（分岐線による複数回処理防止）
                    var handle = entryWire.Min(x => x.Handle);
                    // Skips segments whose line already has a primary segment, and segments or
                    // lines already handled earlier in this loop.
                    if (wire.GetPrimarySegment(tran, db) != null || processWires.Contains(entry_) || processedhandle.Contains(handle)) continue;

                    processWires.Add(entry_);
                    processedhandle.Add(handle);

                    // 配線に対して線番を配置（ページ内でそのラインの先頭セグメントにのみ配置)
                    bool yoko = MathUtility.IsHorizontalAngle(entry_.GetAngle()); //線分がx軸に対して水平ならtrue
                    // The symbol position is derived from the segment midpoint, adjusted according
                    // to the style.
                    var pos = MoveExecutor.GetWireNoMovePosition(useStyle, entry_, entry_.GetMidPoint());

                    // Format is saved because AddSequenceToAddress returns a format specific to
                    // this segment; it is restored after the symbol is created, so the next
                    // segment starts from the dialog's format.
                    var prevFormat = useStyle.Format;
                    useStyle.Format = SenbanExecutor.AddSequenceToAddress(entry_, useStyle, pageOrder, SortedByPageReference);

                    WireNoSymbol symbol = WireNoSymbol.CreateSymbol(tran, db, Matrix3d.Identity, pos, entry_, yoko, useStyle);
                    // 線番の情報の更新
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配線の情報の更新開始");

                    symbol.SetRotation(tran, db, useStyle.Radian);

                    entry_.SetWireNoSymbol(tran, db, symbol);
                    // Flagging the segment as primary means a later run takes the IsWireNoPrimary
                    // branch for it and renumbers its symbol instead of creating another.
                    entry_.IsWireNoPrimary = true;
                    entry_.AppSave(tran, db);

                    useStyle.StartNumber++; // 連番用
                    useStyle.Format = prevFormat;
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("配線の情報の更新開始");
                }

                // Only unconfirmed symbols, those with Kakutei false, are renumbered; confirmed
                // symbols keep their numbers and use up no number.
                if (exWireNo != null && !exWireNo.Kakutei)
                {
                    if (!addWireNos.Contains(exWireNo))
                    {
                        addWireNos.Add(exWireNo);

                        if (!exWireNo.Kakutei)
                        {

                            // Looks up the segment that owns the symbol through the page's wire
                            // list.
                            targetSegment = getAllWire.FirstOrDefault(x => x.GetWireNoSymbolHandle() == exWireNo.Handle).GetSymbol(tran, db) as Segment;
                            if (targetSegment != null)
                            {
                                clones = allWireNoClones.Where(clone => clone.SourceWireNoHandle == exWireNo.Handle);

                                // 線番の情報の更新
                                EVNETOApp.SystemManager.Instance.LOGGER.Info("線番の情報の更新開始");
                                // The existing symbol takes the current counter plus the dialog's
                                // digits, prefix, suffix, confirmed flag, rotation and format,
                                // replacing its old values.
                                exWireNo.Number = useStyle.StartNumber;
                                exWireNo.Digits = useStyle.Digits;
                                exWireNo.Prefix = useStyle.Prefix;
                                exWireNo.Suffix = useStyle.Suffix;
                                exWireNo.Kakutei = useStyle.Kakutei;
                                exWireNo.SetRotation(tran, db, useStyle.Radian);
                                exWireNo.Format = useStyle.Format;
                                EVNETOApp.SystemManager.Instance.LOGGER.Info("線番の情報の更新完了");

                                // 配線の情報の更新
                                EVNETOApp.SystemManager.Instance.LOGGER.Info("配線の情報の更新開始");
                                // The symbol's extended data and the segment are linked to each
                                // other before the segment is saved.
                                WireNoUtils.SetSegmentXData(exWireNo.GetObjectID(db), targetSegment.Handle);
                                targetSegment.SetWireNoSymbol(tran, db, exWireNo);
                                targetSegment.AppSave(tran, db);
                                EVNETOApp.SystemManager.Instance.LOGGER.Info("配線の情報の更新完了");

                                // 連番用
                                useStyle.StartNumber = useStyle.StartNumber + 1;

                                //クローンへの配置
                                if (clones.Any())
                                {
                                    // Clones of this symbol receive the new number as well, before
                                    // the symbol itself is saved.
                                    WireNoUtils.ReplaceWireNoForClones(tran, db, exWireNo, clones);
                                }

                                exWireNo.AppSave(tran, db);
                            }
                        }
                    }
                }
            }
        }
    }
}
