/*
 * Places wire-number symbols on wiring segments that the user picks one at a time. OnCommand sets
 * object snap to 0 and resets the UCS for the whole run, takes a WatariSymbolTracker snapshot,
 * runs InternalExecuteCommand, and hands any related file names the tracker reports to
 * ConnectedPageUpdater. InternalExecuteCommand first works out a start number above every used
 * number, then shows the wire-number dialog. After that it loops on segment picks. Each horizontal
 * or vertical segment without a number gets a symbol inside a page transaction, then related
 * objects are refreshed, and with count-up on the number is advanced past strings already in use.
 * The loop ends on cancel or when a transaction fails.
 */
using System;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using static EVNETO.GUI.FormSenban;
using EVNETO.Command.Helper;

namespace EVNETO.Command
{
    public class CmdInsertSenban : CmdSenbanBase
    {
        /// <summary>
        /// [線番配置]ボタンからのコマンド実装
        /// </summary>
        [Itjp.Ijcad.Runtime.CommandMethod("EVNETO", "InsertSenban", Itjp.Ijcad.Runtime.CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            // Declared outside try so that finally can dispose whichever of the two was created
            // before an exception or early return.
            EVNETO.Common.Utility.TemporaryOSMODE tempOsmode = null;
            EVNETO.Common.Utility.UCSReseter resetUCS = null;

            try
            {
                if (!Init())
                    return;

                // A second gate after Init; returning here still runs finally, where both
                // disposables are null and only OnExit acts.
                if (!Initialize())
                {
                    return;
                }

                //オスモードを一時的に0にする。
                tempOsmode = new TemporaryOSMODE(0);

                //UCSを戻す。
                resetUCS = new UCSReseter(doc.Editor);

                // Taken after the OSMODE and UCS changes but before any symbol is inserted, so
                // Evaluate afterwards sees the placements made in the loop.
                var tracker = WatariSymbolTracker.GetTracker(doc, _pageInfo);

                InternalExecuteCommand();

                //
                //裏図面更新
                //
                var relatedFileNames = tracker.Evaluate();
                if (relatedFileNames != null)
                {
                    SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");

                    // Unlike the segment command, the related file names go in the third argument
                    // with the second null.
                    ConnectedPageUpdater.ExecuteCommand(doc, null, relatedFileNames);
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("線番配置", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}",
                                    new object[] { "線番配置", ex.Message });
            }
            finally
            {
                // Disposed in reverse order of creation: the UCS is restored first, then the saved
                // OSMODE.
                if (resetUCS != null) resetUCS.Dispose();
                if (tempOsmode != null) tempOsmode.Dispose();
                this.OnExit();
            }
        }


        /// <summary>
        /// 線番配置の処理本体
        /// </summary>
        private void InternalExecuteCommand()
        {
            long pageId = this._pageInfo.Id.Id;

            //
            // 使用中の線番番号リストを取得、最新ではない可能性もあるがチェックは必ず行うので対象する
            //
            var usedLineNos = GetUsedLineNumbers(null);

            // 使用中の線番の最大値＋１を開始番号とする。なければ0
            int startNumber = 0;
            // With used numbers {3, 7} the start becomes 8; with none it stays 0.
            if (usedLineNos.Any())
            {
                startNumber = usedLineNos.Max() + 1;
            }

            // スタイルの開始番が使用中のものよりも小さかった場合は、使用中の線番番号リストの先頭を採用する
            if (this._pageInfo.StyleLineNumber.StartNumber < startNumber)
            {
                this._pageInfo.StyleLineNumber.StartNumber = startNumber;
            }

            //
            // 線番ダイアログ初期化、表示
            //

            // 線番を配置するときの必須情報を初期化する。
            var formInfo = new SenbanFormInfo
            {
                Style = this._pageInfo.StyleLineNumber,
                WireDef = ProjectObject.WireDefinition.GetDefault(),
                Color = DwgInfoUtils.ColorByLayer.ColorValue.ToArgb(),
                ColorName = "ByLayer",
                AryInvisible = new System.Collections.Generic.List<bool> { true, true, true, true, true },
                IsKakutei = false
            };

            // ダイアログを表示する。
            formInfo = FromSenbanShow(formInfo, _pageInfo, ExecMode.Create, null, false);
            // A null result means the dialog was closed without confirming, so no segment prompt
            // is shown.
            if (formInfo == null)
            {
                OnExit();
                return;
            }

            System.Collections.Generic.IEnumerable<TypedValue> filterValues = null;
            // The locked-layer filter is read once in a read transaction before the loop, and
            // every update in the loop reuses it through infoUpdater.
            CurrentPageTransaction.ReadThrowOnError((tran, db0, pageId) =>
            {
                filterValues = DwgInfoUtils.GetLockLayersFilterString(db0);
                return true;
            });

            var infoUpdater = new WireInfoUpdater(this._pageInfo, filterValues);

            // Read once after OnCommand's UCS reset; every InsertWireNo in the loop uses this same
            // UCS.
            var curUCS = ed.CurrentUserCoordinateSystem;

            // 配線オブジェクトを線番配置対象に指定する。
            while (true)
            {
                SystemManager.Instance.LOGGER.Info("配線選択開始");

                // Only cancel ends the loop normally. A non-OK status that is not a cancel, or an
                // OK with no segment, just prompts again.
                var resultState = this.GetSelectedSegment();
                if (Misc.IsCancel(resultState))
                {
                    SystemManager.Instance.LOGGER.Info("配線選択完了");
                    break;
                }
                else if (resultState == PromptStatus.OK)
                {

                    if (selectedSegment != null)
                    {
                        //選択配線に線番設定済みの場合は、処理を抜ける。
                        PageObject.WireNoSymbol presetWireNo = null;
                        // Reads any symbol already attached to the segment; a non-null result
                        // means the segment is numbered and is refused.
                        CurrentPageTransaction.ReadThrowOnError((tr, db0, pageId) =>
                        {
                            presetWireNo = this.selectedSegment.GetWireNoSymbol(tr, db0);
                            return true;
                        });

                        if (presetWireNo != null)
                        {
                            ed.WriteMessage("線番が設定していない配線を選択して下さい。");
                            SystemManager.Instance.LOGGER.Info("配線選択完了");


                            continue;   //--ループの先頭に戻る。。
                        }

                        //配線が水平垂直でないとき
                        if (this.selectedSegment.IsOblique())
                        {
                            // Oblique segments are refused with a message and the prompt repeats,
                            // so only horizontal or vertical wires get a number.
                            ed.WriteMessage("水平または垂直の配線を選択して下さい。");
                            SystemManager.Instance.LOGGER.Info("配線選択完了");


                            continue;   //--ループの先頭に戻る。。
                        }

                        SystemManager.Instance.LOGGER.Info("セグメント選択 → カレント図面線番配置処理開始");

                        // 該当図面に線番を付与する → 線番付与が完了
                        if (!this.CurrentPageTransaction.Execute((tran, database, pageId) =>
                        {
                            SystemManager.Instance.LOGGER.InfoFormat(
                                "カレント図面線番付与: pageNodeId={0}",
                                pageId
                                );

                            // Symbol insertion, linking, marking primary and saving all happen in
                            // one transaction, so a false result from Execute stops the whole loop
                            // below.
                            PageObject.WireNoSymbol wireNoSymbol = InsertWireNo(tran, database,
                                formInfo, curUCS, pickPoint, this.selectedSegment
                                );

                            SystemManager.Instance.LOGGER.Info("配線のセット開始");
                            this.selectedSegment.SetWireNoSymbol(tran, database, wireNoSymbol);
                            SystemManager.Instance.LOGGER.Info("配線のセット完了");

                            // The segment is marked as the primary holder of the number before
                            // AppSave writes it back.
                            this.selectedSegment.IsWireNoPrimary = true;
                            this.selectedSegment.AppSave(tran, database);
                            return true;
                        }))
                        {
                            // A failed transaction is logged with the outer page id, reported in a
                            // message box, and ends the selection loop.
                            SystemManager.Instance.LOGGER.FatalFormat(
                                "カレント図面線番付与エラー、処理中断: pageNodeId={0}", pageId
                                );

                            System.Windows.Forms.MessageBox.Show("線番付与エラー、処理を中断します");
                            break;
                        }

                        // 同一ページ上の関連する線番を持つオブジェクト（配線や配線符号線番）を更新
                        var erroHandle = new System.Collections.Generic.List<string> {
                            this.selectedSegment.Handle
                        };
                        string errorMessage = null;
                        // Updates other wires and wire-number symbols on this page that share the
                        // number, passing the selected segment's handle in the list.
                        infoUpdater.ExecuteUpdate(doc, erroHandle, ref errorMessage);

                        #region Development
                        //--線番が入ってきたらカウントアップ指定を見て更新する。
                        if (formInfo.IsCountup)
                        {
                            // 連番を更新する。
                            formInfo.Style.StartNumber++;

                            // 使用中の線番番号リストを取得、最新ではない可能性もあるがチェックは必ず行うので対象する
                            var usedLineNoStrings = GetUsedLineNumbersString(null);

                            // スタイルの線番から再採番番号を作成する。
                            var AddedLineNoString = formInfo.Style.Prefix
                                + ConvertNumberToDisplay(formInfo.Style.Countup, formInfo.Style.StartNumber)
                                + formInfo.Style.Suffix;

                            // 作成した番号が使用済みである間繰り返す。
                            while (usedLineNoStrings.Contains(AddedLineNoString))
                            {
                                // Repeats until the built string is free. For example, with start
                                // 5 and the displayed forms of 5 and 6 both used, the start number
                                // ends at 7.
                                formInfo.Style.StartNumber++;
                                AddedLineNoString = formInfo.Style.Prefix
                                    + ConvertNumberToDisplay(formInfo.Style.Countup, formInfo.Style.StartNumber)
                                    + formInfo.Style.Suffix;
                            }
                        }
                        #endregion
                    }
                }
            }
        }
    }
}
