/*
 * Edits wire-number symbols on the current page in a repeating pick loop: the user picks a wire
 * segment or an existing number symbol, a form is shown, and the result is written back inside a
 * page transaction. A straight segment that already has a symbol gets a new symbol, whose object
 * id is swapped with the old one so the old handle survives. A segment without a symbol gets a
 * fresh one. A picked symbol or copy symbol has only its attributes changed, through the primary
 * symbol of its wire. Each path then re-points wire elements and copy symbols at the result, and a
 * tracker taken before the loop decides afterwards whether connected pages need updating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

using EVNETO.Common.Utility;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.ProjectObject;
using static EVNETO.GUI.FormSenban;
using EVNETO.PageObject;
using EVNETO.Command.Helper;
using static EVNETO.Command.Helper.PageWireUtils;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番編集コマンド
    /// </summary>
    public class CmdEditSenban : CmdSenbanBase
    {
        #region コマンドメソッド
        /// <summary>
        /// 線番編集コマンド処理
        /// </summary>
        /// <remarks>
        /// 線番編集をおこなう．
        /// </remarks>
        [CommandMethod("EVNETO", "EditSenban", CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                // Both initializations must succeed before any pick is made; returning here still
                // runs OnExit in the finally block.
                if (!base.Init())
                {
                    return;
                }

                if (!this.Initialize())
                {
                    return;
                }

                // The tracker is created before any edit so that Evaluate, called after the loop,
                // compares against the page state as it was; a null result means no other page
                // needs an update check.
                var tracker = WatariSymbolTracker.GetTracker(this.doc, this._pageInfo);
                this.InternalExecuteCommand();
                var pageIds = tracker.Evaluate();
                if (pageIds != null)
                {
                    SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                    ConnectedPageUpdater.ExecuteCommand(this.doc, null, pageIds);
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("線番編集", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[] { "線番編集", ex.Message });
            }
            finally //後始末
            {
                base.OnExit();
            }
        }

        /// <summary>
        /// 線番編集の実行本体
        /// </summary>
        private void InternalExecuteCommand()
        {
            var cs = ed.CurrentUserCoordinateSystem;

            // Repeats until the user cancels, or until an edit helper returns true (form cancelled
            // or placement failed); a successful edit returns false and brings the user back to
            // pick the next wire.
            while (true)
            {
                //編集対象（ワイヤー）のセレクト
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("ワイヤー選択開始");

                WireNoBaseSymbol wireNoBase = null;
                // Fills either selectedSegment or the wireNoBase reference, depending on whether a
                // segment or a number symbol was picked.
                PromptStatus res = this.SelectSegmentOrSenban(ref wireNoBase, false, null, true);

                if (EVNETO.Common.Utility.Misc.IsCancel(res))
                {
                    return;
                }
                // Any status other than OK or cancel just prompts again.
                if (res != PromptStatus.OK)
                {
                    continue;
                }
                if (this.selectedSegment != null)
                {
                    // Only horizontal or vertical segments are edited here; an oblique pick prints
                    // a hint and the loop prompts again.
                    if (this.selectedSegment.IsOblique())
                    {
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("ワイヤー選択完了");
                        ed.WriteMessage ("水平または垂直の配線を選択して下さい。");
                    }
                    else
                    {
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("ワイヤー選択完了");

                        #region 線番の編集
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("配線の線番取得開始");

                        WireNoSymbol wireNo = null;
                        // The segment's existing symbol is looked up in a read-only pass; null
                        // means the segment has no number yet, so the insert path is taken.
                        this.CurrentPageTransaction.ReadThrowOnError((Transaction tran, Database db0, long pageId) =>
                        {
                            wireNo = this.selectedSegment.GetWireNoSymbol(tran, db0);
                            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info("配線の線番取得完了");
                            return true;
                        });
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat(
                            "セグメント選択：線番シンボル有無={0}", wireNo);
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info(
                            "フォーム出力開始");
                        // Both branches break only when the helper returns true, which it does
                        // when the form is cancelled or placement fails.
                        if (wireNo != null) //編集
                        {
                            //編集対象があれば編集
                            if (this.EditSenban(wireNo, cs))
                            {
                                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info(
                                    "フォーム出力完了");
                                break;
                            }
                        }
                        else // 新規作成
                        {
                            //新規追加
                            if (this.InsertSenban(cs))
                            {
                                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info(
                                    "フォーム出力完了");
                                break;
                            }
                        }
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info(
                            "フォーム出力完了");
                        #endregion // 線番の編集
                    }
                }
                else if (wireNoBase != null)
                {
                    // A picked number or copy symbol is changed in its attributes only; the wire
                    // it belongs to is not reassigned.
                    if (EditAttributesOnly(wireNoBase, cs))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 線番編集
        /// </summary>
        private bool EditSenban(WireNoSymbol wireNo, Matrix3d cs)
        {
            StyleLineNumber style = wireNo.GetStyle();
            // The style is preloaded with the symbol's current number so the form opens showing
            // it.
            style.StartNumber = wireNo.Number;

            #region 線番配置情報フォーム
            SenbanFormInfo formInputOld = new SenbanFormInfo
            {
                Style = style,
                WireDef = wireNo.GetWireDef(),
                Color = wireNo.WireColor,
                ColorName = wireNo.WireColorName,
                AryInvisible = wireNo.GetInvisibleList(),
                IsKakutei = wireNo.Kakutei,
                WireNumberType = wireNo.WireNumberType,
            };
            // Opens the form in Edit mode with the current values; a null result means the user
            // cancelled, which ends the command loop.
            var formInputNew = FromSenbanShow(formInputOld, this._pageInfo, ExecMode.Edit, wireNo.Number, true);

            if (formInputNew == null)
            {
                base.OnExit();
                return true;
            }
            #endregion  // 線番配置情報フォーム

            #region カレント図面の線番編集

            SystemManager.Instance.LOGGER.Info("セグメント選択 → カレント図面線番編集処理開始");
            this.CurrentPageTransaction.ExecuteThrowOnError((Transaction tran, Database database, long pageNodeId) =>
            {
                SystemManager.Instance.LOGGER.InfoFormat("カレント図面線番編集: pageNodeId={0}", pageNodeId);

                // By default the new symbol goes at the picked point on the selected segment; with
                // IsNoMove it keeps the old symbol's position and uses Position 0 in the style.
                Point3d ptInsert = this.pickPoint;
                var segRef = this.selectedSegment;
                if (formInputNew.IsNoMove)
                {
                    ptInsert = wireNo.GetPosition();
                    formInputNew.Style.Position = 0;
                    SystemManager.Instance.LOGGER.Info("対象セグメントの補正開始");
                    // When the picked segment is not primary, the page's wire elements are scanned
                    // for the primary segment holding the same symbol handle, and that segment
                    // becomes the target; if none matches, the picked segment is used.
                    if (!segRef.IsWireNoPrimary)
                    {
                        var gwid = segRef.GetWireNoSymbolHandle();
                        var factory = new PageObjectFactory(tran, database, pageNodeId);
                        var segments = factory.GetAllWireElements(database);
                        foreach (var segCandsd in segments)
                        {
                            if (segCandsd is not Segment seg) continue;
                            if (seg.GetWireNoSymbolHandle() != gwid) continue;
                            if (!seg.IsWireNoPrimary) continue;
                            segRef = seg;
                            SystemManager.Instance.LOGGER.InfoFormat(
                                "線番固定、対象セグメント={0}, 選択セグメント={1}",
                                segRef.Handle, this.selectedSegment.Handle);
                            break;
                        }
                    }
                    SystemManager.Instance.LOGGER.Info("対象セグメントの補正完了");
                }
                #region 付け替え
                // コマンドダイアログで選択した線色が有る線番シンボルを挿入
                SystemManager.Instance.LOGGER.Info("一時的な線番作成開始");
                // The replacement symbol is built from the form values and saved first, so it
                // exists as an object the swap below can address.
                WireNoSymbol wireNoReplace = CmdSenbanBase.InsertWireNo(tran, database, formInputNew, cs, ptInsert, segRef);
                wireNoReplace.AppSave(tran, db);
                SystemManager.Instance.LOGGER.Info("一時的な線番作成完了");

                SystemManager.Instance.LOGGER.Info("オブジェクトの入れ替え開始");
                // Handles are kept as hexadecimal strings, so they are parsed in base 16; for
                // example "2A3" becomes 675.
                var idLocalPark = database.GetObjectId(false, new Handle(Convert.ToInt64(wireNoReplace.Handle, 16)), 0);
                var idTarget = database.GetObjectId(false, new Handle(Convert.ToInt64(wireNo.Handle, 16)), 0);
                var entTarget = tran.GetObject(idTarget, OpenMode.ForWrite);

                // SwapIdWith exchanges object ids and handles between the old entity and the new
                // one, so the new content takes over the original handle and anything referencing
                // that handle now points at the edited symbol.
                entTarget.SwapIdWith(idLocalPark, false, false);

                // The two wrappers' handle strings are exchanged to match the swap: wireNo now
                // addresses the old content under the replacement's former handle, and
                // wireNoReplace carries the original handle.
                wireNo.Handle = idLocalPark.Handle.ToString();
                wireNoReplace.Handle = idTarget.Handle.ToString();
                SystemManager.Instance.LOGGER.Info("オブジェクトの入れ替え完了");

                SystemManager.Instance.LOGGER.Info("一時的な線番の削除開始");
                // Deleting through wireNo removes the old content, which after the swap sits under
                // the temporary handle.
                wireNo.Delete();
                wireNo.AppSave(tran, db);
                SystemManager.Instance.LOGGER.Info("一時的な線番の削除完了");

                // From here wireNo refers to the surviving symbol, so the helpers below re-point
                // wire symbols and copy symbols to it, with segRef's handle as the segment target.
                wireNo = wireNoReplace;

                // 関連する配線シンボルに付け替える。付け替え先はセグメント。
                int numReplaceWSym = EVNETO.Command.Helper.WireNoUtils.ReplaceWireNoForWireElements(tran, database, pageNodeId, ed, wireNo, null, segRef.Handle);
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("セグメント線番シンボル付け替え : handle={0}->{1}, count={2}",
                    wireNo.Handle, wireNoReplace.Handle, numReplaceWSym);

                // コピーシンボルを更新. ここでは，内部指示だけ入れておく
                // ※途中で座標を変更しない．外観図面内の基本線番シンボルへの参照を保つため．

                var cloneSymbols = EVNETO.Command.Helper.WireNoUtils.SelectCloneSymbols(tran, db, ed, wireNo.Handle);
                // Copy symbols are looked up by the surviving handle, which after the swap is the
                // original one, so existing copies are found and refreshed.
                if (cloneSymbols != null && cloneSymbols.Any())
                {
                    int numReplaceClones = EVNETO.Command.Helper.WireNoUtils.ReplaceWireNoForClones(tran, db, wireNo, cloneSymbols);
                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボルの内容・参照先更新 : wireNoSymbol={0}, numOfClones={1}",
                        wireNoReplace.Handle, numReplaceClones);
                }

                #endregion // 付け替え

                return true;
            });
            #endregion // カレント図面の線番編集

            // Returning false after a successful edit keeps the caller's loop running for another
            // pick.
            return false;
        }


        /// <summary>
        /// 線番挿入
        /// </summary>
        /// <remarks>
        /// カレント図面の配線に線番を配置する．処理を終了する場合はtrueを返す．
        /// </remarks>
        private bool InsertSenban(Matrix3d cs)
        {
            long pageIdCurrent = this._pageInfo.Id.Id;

            // 未使用左値取得
            var numList = CmdSenbanBase.GetUsedLineNumbers(null);
            // The start number is raised to one past the highest number already used, or left
            // alone if already higher; for example used numbers 3, 7 and 12 give 13, so a start of
            // 10 becomes 13 while 20 stays. With no numbers in use the floor is 0.
            int min = 0;
            if (numList.Any())
                min = numList.Max() + 1;

            if (this._pageInfo.StyleLineNumber.StartNumber < min)       //開始番号 < 線番の最大値
                this._pageInfo.StyleLineNumber.StartNumber = min;       //開始番号を更新

            #region 新規線番追加
            // New symbols start from the page's line-number style, the default wire definition,
            // ByLayer color and all five visibility flags set to true.
            SenbanFormInfo formInputOld = new SenbanFormInfo
            {
                Style = _pageInfo.StyleLineNumber,
                WireDef = WireDefinition.GetDefault(),
                Color = DwgInfoUtils.ColorByLayer.ColorValue.ToArgb(),
                ColorName = "ByLayer",
                AryInvisible = new List<bool>() { true, true, true, true, true },
                IsKakutei = false,
            };
            // Create mode with no current number; a null result means cancel.
            var formInputNew = FromSenbanShow(formInputOld, this._pageInfo, ExecMode.Create, null, false);

            if (formInputNew == null)
            {
                base.OnExit();
                return true;
            }
            #endregion  // 新規線番追加

            #region カレント図面に線番配置

            // The locked-layer filter is read in a separate read pass before the write so
            // WireInfoUpdater can be built with it.
            IEnumerable<TypedValue> filterValues = null;
            CurrentPageTransaction.ReadThrowOnError((Transaction tran, Database db0, long pageId) =>
            {
                filterValues = DwgInfoUtils.GetLockLayersFilterString(db0);
                return true;
            });
            var updater = new WireInfoUpdater(this._pageInfo, filterValues);
            SystemManager.Instance.LOGGER.Info("セグメント選択 → カレント図面線番配置処理開始");

            SystemManager.Instance.LOGGER.Info("カレント図面に線番配置開始");
            // Inserts the symbol at the picked point, links it to the selected segment and marks
            // that segment primary, which is the flag the edit paths use to find the anchoring
            // segment later.
            if (!CurrentPageTransaction.Execute((Transaction tran, Database database, long pageId) =>
                {
                    SystemManager.Instance.LOGGER.InfoFormat(
                        "カレント図面線番付与: pageNodeId={0}", pageId);

                    //コマンドダイアログに設定したプロパティを持つ線番シンボルを挿入
                    WireNoSymbol wireNo = CmdSenbanBase.InsertWireNo(
                        tran, database, formInputNew, cs, this.pickPoint, this.selectedSegment);
                    //セグメント線番設定
                    this.selectedSegment.SetWireNoSymbol(tran, database, wireNo);
                    this.selectedSegment.IsWireNoPrimary = true;
                    this.selectedSegment.AppSave(tran, database);
                    return true;
                }))
            {
                // If Execute reports failure, a message box is shown and true is returned, ending
                // the command loop.
                SystemManager.Instance.LOGGER.FatalFormat("カレント図面線番付与エラー、処理中断: pageNodeId={0}",
                    pageIdCurrent);
                MessageBox.Show("線番付与エラー、処理を中断します");
                SystemManager.Instance.LOGGER.Info("カレント図面に線番配置完了");
                return true;
            }
            SystemManager.Instance.LOGGER.Info("カレント図面に線番配置完了");

            string message = null;
            // After the symbol is stored, the updater refreshes wire information starting from the
            // selected segment's handle.
            updater.ExecuteUpdate(this.doc, new string[] { this.selectedSegment.Handle }, ref message);
            // With count-up on, the start number in the returned style is incremented once per
            // successful insert, e.g. 13 becomes 14.
            if (formInputNew.IsCountup)
            {
                formInputNew.Style.StartNumber++;
            }
            #endregion // カレント図面に線番配置

            // false keeps the pick loop going for the next segment.
            return false;
        }

        /// <summary>
        /// 線番シンボル，または線番コピーシンボルの属性値の変更
        /// </summary>
        /// <param name="wireNoBase"></param>
        private bool EditAttributesOnly(
            WireNoBaseSymbol wireNoBase, Matrix3d cs)
        {
            StyleLineNumber style = wireNoBase.GetStyle();
            int wireNum = 0;
            // The number shown on the form comes from the real number symbol: a copy symbol is
            // first resolved to its source.
            this.CurrentPageTransaction.Read((tran, database, pageNodeId) =>
            {
                WireNoSymbol wireNo = wireNoBase as WireNoSymbol;
                if (wireNo == null && wireNoBase is WireNoCloneSymbol)
                {
                    wireNo = (wireNoBase as WireNoCloneSymbol).GetSourceWireNoSymbol(tran, database);
                }
                wireNum = wireNo.Number;
                return true;
            });

            #region 線番配置情報フォーム
            SenbanFormInfo formInputOld = new SenbanFormInfo
            {
                Style = style,
                WireDef = wireNoBase.GetWireDef(),
                Color = wireNoBase.WireColor,
                ColorName = wireNoBase.WireColorName,
                AryInvisible = wireNoBase.GetInvisibleList(),
                IsKakutei = wireNoBase.Kakutei,
                WireNumberType = wireNoBase.WireNumberType,
            };
            // EditAttributesOnly mode with that number; a null result means cancel.
            var formInputNew = FromSenbanShow(formInputOld, this._pageInfo, ExecMode.EditAttributesOnly, wireNum, true);

            if (formInputNew == null)
            {
                base.OnExit();
                return true;
            }
            #endregion  // 線番配置情報フォーム

            #region カレント図面の線番編集

            SystemManager.Instance.LOGGER.InfoFormat(
                "線番シンボル（線番コピーシンボル）選択 → カレント図面線番編集処理開始 : type={0}",
                wireNoBase.GetType().Name);
            string errmsg = null;
            this.CurrentPageTransaction.ExecuteThrowOnError((Transaction tran, Database database, long pageNodeId) =>
            {
                // Inside the write, a copy symbol is again resolved to its source symbol, whose
                // handle is needed to locate the primary segment.
                WireNoSymbol wireNoRef = wireNoBase as WireNoSymbol;
                if (wireNoRef == null && wireNoBase is WireNoCloneSymbol)
                {
                    wireNoRef = (wireNoBase as WireNoCloneSymbol).GetSourceWireNoSymbol(tran, database);
                }
                SystemManager.Instance.LOGGER.InfoFormat("カレント図面線番編集: pageNodeId={0}", pageNodeId);

                #region プライマリセグメントID の取得
                // The primary segment is searched among all wire elements on the page by the
                // source symbol's handle; if the page has none or none match, errmsg is set and
                // the lambda returns without changing anything.
                PageObjectFactory factory = new PageObjectFactory(tran, database, pageNodeId);
                var wireElements = factory.GetAllWireElements(database);

                SystemManager.Instance.LOGGER.Info("図面上の配線からプライマリの線番シンボルを取得開始");

                Segment primarySegment = null;
                if (wireElements != null && wireElements.Any())
                {
                    primarySegment = EVNETO.Command.Helper.PageWireUtils.GetPrimarySegment(
                        tran, db, pageNodeId, wireElements, wireNoRef.Handle);
                    if (primarySegment == null)
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat(
                            "線番シンボルからのプライマリセグメントの取得に失敗 : wireNoHandle={0}",
                            wireNoRef.Handle);
                    }
                }

                if (primarySegment == null)
                {
                    errmsg = "プライマリのセグメントの取得に失敗";
                    SystemManager.Instance.LOGGER.Error(errmsg);
                    return true;
                }

                #endregion // プライマリセグメント ID の取得

                // If the source symbol is the one the primary segment holds, it is reused;
                // otherwise the primary segment's own symbol is loaded.
                WireNoSymbol wireNoPrimary = (wireNoRef.Handle == primarySegment.GetWireNoSymbolHandle()) ?
                    wireNoRef :
                    primarySegment.GetWireNoSymbol(tran, database);
                if (wireNoPrimary == null)
                {
                    errmsg = "プライマリの線番シンボルの取得に失敗";
                    SystemManager.Instance.LOGGER.Error(errmsg);
                    return true;
                }

                SystemManager.Instance.LOGGER.Info("図面上の配線からプライマリの線番シンボルを取得完了");

                //コマンドダイアログに設定したプロパティを持つ線番シンボルを挿入
                WireNoSymbol wireNoTemp = CmdSenbanBase.InsertWireNo(
                    tran, database, formInputNew, cs, wireNoPrimary.GetPosition(), primarySegment);
                // wireNoTemp の値を wireNoBase に写す
                wireNoBase.CopyAttributesFrom(wireNoTemp);
                // A temporary symbol built from the form at the primary symbol's position supplies
                // the new values; text height is set separately after the other attributes are
                // copied.
                wireNoBase.GetStyle().TextHeight = wireNoTemp.GetStyle().TextHeight;

                SystemManager.Instance.LOGGER.Info("拡張情報の保存開始");
                wireNoBase.AppSave(tran, db);
                SystemManager.Instance.LOGGER.Info("拡張情報の保存完了");
                // 最初の線番シンボル（一時的な線番以外）に仕上げ
                wireNoPrimary.CopyFrom(tran, db, wireNoTemp, true);
                // The primary symbol takes its content from the temporary one before the temporary
                // one is deleted, so both the picked symbol and the primary symbol end up with the
                // form's values.
                wireNoPrimary.AppSave(tran, db);

                // 一時的な線番シンボルを削除
                wireNoTemp.Delete();
                wireNoTemp.AppSave(tran, db);

                // 関連する配線シンボルに付け替える。付け替え先はセグメント。
                int numReplaceWSym = EVNETO.Command.Helper.WireNoUtils.ReplaceWireNoForWireElements(
                    tran, database, pageNodeId, ed, wireNoPrimary, null, primarySegment.Handle);
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat(
                    "セグメント線番シンボル付け替え : handle={0}->{1}, count={2}",
                    wireNoRef.Handle, wireNoTemp.Handle, numReplaceWSym);

                // コピーシンボルを更新. ここでは，内部指示だけ入れておく
                // ※途中で座標を変更しない．外観図面内の基本線番シンボルへの参照を保つため．

                var cloneSymbols = EVNETO.Command.Helper.WireNoUtils.SelectCloneSymbols(tran, db, ed, wireNoPrimary.Handle);
                // Copy symbols referencing the primary symbol are refreshed to match its new
                // content.
                if (cloneSymbols != null && cloneSymbols.Any())
                {
                    int numReplaceClones = EVNETO.Command.Helper.WireNoUtils.ReplaceWireNoForClones(tran, db, wireNoPrimary, cloneSymbols);
                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボルの内容・参照先更新 : wireNoSymbol={0}, numOfClones={1}",
                        wireNoTemp.Handle, numReplaceClones);
                }

                return true;
            });
            #endregion // カレント図面の線番編集

            // false keeps the pick loop going.
            return false;
        }
        #endregion // コマンドメソッド
    }
}
