/*
 * Implements the CopySenban command, which places another copy of an existing wire number on a
 * wire that already carries that wire number. Each round of the command loop first picks a source
 * symbol. The source can be a wire number symbol, or a clone whose source is then looked up. Next
 * it picks a horizontal or vertical segment bound to that source and opens the wire number form in
 * copy mode. Then, in one write transaction, it creates a clone symbol on the segment, writes its
 * attributes back into the source and refreshes the clones of the source. The base-class fields
 * selectedSegment and pickPoint carry the picked wire from the segment step to the copy step.
 */
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using static EVNETO.GUI.FormSenban;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番コピーコマンド
    /// </summary>
    public class CmdCopySenban : CmdSenbanBase
    {
        /// <summary>
        /// Returns false only when the selection prompt is cancelled. Otherwise it returns true,
        /// with srcSymbol null when nothing usable was picked, so the caller's loop can prompt
        /// again until it gets a symbol or a cancel.
        /// </summary>
        private bool GetSourceSymbol(Editor editor, out WireNoSymbol srcSymbol)
        {
            // コピー元線番シンボルの選択
            var selector = new UsePickOrPromptSelector(editor);
            selector.MessageForAdding = "\n線番の選択:";
            SystemManager.Instance.LOGGER.Info("コピー元線番シンボルを選択開始");
            SelectionSet resSet = selector.GetSelection(true);
            if (resSet == null)
            {
                // キャンセルの時は、処理を終了する
                srcSymbol = null;

                SystemManager.Instance.LOGGER.Info("コピー元線番シンボルを選択完了");
                return false;
            }
            // Returning true with no symbol, rather than false, keeps the caller prompting instead
            // of ending the command.
            if (resSet.Count == 0)
            {
                // タブを押さずに、左クリックするとresSet.Count == 0になる。
                srcSymbol = null;

                SystemManager.Instance.LOGGER.Info("コピー元線番シンボルを選択完了");
                return true;
            }
            SystemManager.Instance.LOGGER.Info("コピー元線番シンボルを選択完了");
            
            WireNoSymbol resultSymbol = null;
            
            CurrentPageTransaction.ReadThrowOnError((tran, db, pageId) =>
            {
                // 選択したシンボルがロック図面枠のレイヤに含まれていない事をチェック
                var objIds = DwgInfoUtils.GetLockLayerObjectIDs(tran, resSet.GetObjectIds());
                // When the id list filtered by GetLockLayerObjectIDs is empty, the lambda ends
                // with resultSymbol still null, so the caller treats it as a retry and not as a
                // cancel.
                if (objIds.Count() < 1) // ロック図面枠の場合は処理を強制終了
                {
                    SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（ロック画層？） : handle={0}", resSet.GetObjectIds()[0].Handle);
                    return true;
                }
                    
                // Only the first remaining id is used; any further picked objects are ignored.
                var symbolId = objIds[0];

                var symbol = new WireNoSymbol(symbolId);
                
                SystemManager.Instance.LOGGER.Info("コピー元線番シンボルの読み込み開始");
                // The object is first read as a wire number symbol. If AppLoad fails it is read as
                // a clone, and the clone's source wire number becomes the copy source. Picking
                // either the original or one of its clones therefore copies from the same
                // original.
                if (symbol.AppLoad(tran, db))
                {
                    SystemManager.Instance.LOGGER.InfoFormat("コピー元線番シンボル取得 : handle={0}", symbol.Handle);
                    resultSymbol = symbol;
                }
                else
                {
                    // 線番クローンの読み込み
                    var wireNoClone = new WireNoCloneSymbol(symbolId);
                    SystemManager.Instance.LOGGER.Info("クローン線番シンボルを読み込み開始");
                    if (wireNoClone.AppLoad(tran, db))
                    {
                        SystemManager.Instance.LOGGER.Info("クローン線番シンボルを読み込み完了");
                        var src = wireNoClone.GetSourceWireNoSymbol(tran, db);
                        if (src != null)
                        {
                            SystemManager.Instance.LOGGER.InfoFormat("コピー元線番シンボル取得 : handle={0}", src.Handle);
                            resultSymbol = src;
                        }
                    }

                    if (resultSymbol == null)
                    {
                        SystemManager.Instance.LOGGER.Info("コピー元線番シンボル取得失敗");
                    }
                }
                return true;
            });

            srcSymbol = resultSymbol; //　成功しても失敗してもここで登録
            return true;
        }

        /// <summary>
        /// Returns false on cancel or on any status other than OK, and true in every other case.
        /// selectedSegment stays set only when the picked wire is bound to srcSymbol itself and is
        /// not oblique. Each rejection clears selectedSegment and prints a message, so the caller's
        /// loop prompts again.
        /// </summary>
        private bool GetSegmentCopyTo(WireNoSymbol srcSymbol)
        {
            // 配置先線番シンボルの選択
            var res = GetSelectedSegment();

            if (Misc.IsCancel(res))
            {
                return false;
            }

            if (res != PromptStatus.OK)
            {
                return false;
            }

            if (selectedSegment == null)
            {
                return true;
            }

            WireNoSymbol wireNo = null;
            CurrentPageTransaction.ReadThrowOnError((tran, db0, pageId) =>
            {
                // 選択した線から線番シンボルを取得
                wireNo = selectedSegment.GetWireNoSymbol(tran, db0);
                return true;
            });

            if (wireNo == null)
            {
                selectedSegment = null;
                ed.WriteMessage("線番が設定されている配線を選択して下さい。");
                return true;
            }

            // Handles are compared, so the wire must be bound to this exact source symbol object;
            // a wire bound to any other wire number symbol is rejected.
            if (wireNo.Handle != srcSymbol.Handle)
            {
                selectedSegment = null;
                ed.WriteMessage("コピー元と同一の線番が設定されている配線を選択して下さい。");
                return true;
            }

            // Only horizontal or vertical wires pass, so the position calculation in CopyWireNo
            // only ever sees such segments.
            if (selectedSegment.IsOblique())
            {
                selectedSegment = null;
                ed.WriteMessage("水平または垂直の配線を選択して下さい。");
                return true;
            }

            return true;
        }

        /// <summary>
        /// Must run inside a write transaction with selectedSegment and pickPoint already set. The
        /// clone creation, the source update and the clone refresh all share tran0 and db0, so they
        /// belong to one transaction.
        /// </summary>
        private bool CopyWireNo(Transaction tran0, Database db0, Matrix3d cs, WireNoSymbol srcWireNo, SenbanFormInfo formInfo)
        {
            SystemManager.Instance.LOGGER.Info("線番コピー配置実行");

            SystemManager.Instance.LOGGER.Info("線番位置の取得開始");
            // 線番位置を求める
            var movePos = MoveExecutor.GetWireNoMovePosition(formInfo.Style, selectedSegment, pickPoint);
            SystemManager.Instance.LOGGER.Info("線番位置の取得完了");
            

            // ここまで到達した場合には線番シンボルを登録できるため、未確定状態を容認（確定情報はクローンシンボル側に登録する）

            // 線番クローンシンボル生成
            var cloneSymbol = WireNoCloneSymbol.CreateCloneSymbol(tran0, db0, cs, srcWireNo, selectedSegment, formInfo.Style);
            // The clone is built from the source, the target segment, the form's style and the UCS
            // matrix cs. It is then moved to the position computed above before its first save.
            cloneSymbol.SetPosition(tran0, db0, movePos);
            cloneSymbol.AppSave(tran0, db0);

            // 変更を保存
            srcWireNo.CopyAttributesFrom(cloneSymbol);
            // The source is saved only after taking the clone's attributes through
            // CopyAttributesFrom, so its stored data follows the values the clone received from
            // the form style.
            srcWireNo.AppSave(tran0, db0);

            // 子孫の線番表示置換え
            var clones = WireNoUtils.SelectCloneSymbols(tran0, db0, ed, srcWireNo.Handle);
            // Every clone found for the source's handle gets its displayed wire number replaced. A
            // null or empty result skips this step.
            if (clones != null && clones.Any())
            {
                WireNoUtils.ReplaceWireNoForClones(tran0, db0, srcWireNo, clones);
            }
            return true;
        }

        /// <summary>
        /// コマンド取得（OnCommandの名称部分変更を行わないこと）
        /// </summary>
        [CommandMethod("EVNETO", "CopySenban", CommandFlags.UsePickSet | CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            Editor editor = null;
            try
            {
                // Init and Initialize come from the base classes. If either fails the command
                // ends, and OnExit still runs from finally.
                if (!Init())
                {
                    return;
                }
                if (!Initialize())
                {
                    return;
                }
                editor = doc.Editor;
                var filter = DwgInfoUtils.GetLockLayersFilterString(db);

                // Each round copies one wire number. The loop ends only by a return (cancel at a
                // prompt or a null form result) or by an exception.
                while (true) // 選択ループ
                {

                    // コピー元線番シンボルの選択
                    WireNoSymbol selectedSrc = null;
                    while (GetSourceSymbol(editor, out selectedSrc) && selectedSrc == null) ;

                    // The selection loop above exits with null only when GetSourceSymbol returned
                    // false, so null here means the user cancelled.
                    if (selectedSrc == null)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("線番コピーコマンド処理中断");
                        return;
                    }

                    var style = selectedSrc.GetStyle();

                    while (GetSegmentCopyTo(selectedSrc) && selectedSegment == null) ;

                    // The segment loop exits with no segment held only when GetSegmentCopyTo
                    // returned false, which ends the command.
                    if (selectedSegment == null)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("線番コピーコマンド処理中断");
                        return;
                    }

                    // The style's start number is set to the source's number before the form
                    // opens, so the form starts from the number being copied.
                    style.StartNumber = selectedSrc.Number;

                    // The form is prefilled from the source: style, wire definition, colour and
                    // colour name, invisible list, confirmed flag and number type.
                    var wireInfo = new SenbanFormInfo()
                    {
                        Style = style,
                        WireDef = selectedSrc.GetWireDef(),
                        Color = selectedSrc.WireColor,
                        ColorName = selectedSrc.WireColorName,
                        AryInvisible = selectedSrc.GetInvisibleList(),
                        IsKakutei = selectedSrc.Kakutei,
                        WireNumberType = selectedSrc.WireNumberType
                    };

                    // The form opens in copy mode with the source number. A null result ends the
                    // whole command, not just this round.
                    SenbanFormInfo formInfo = FromSenbanShow(wireInfo, _pageInfo, ExecMode.Copy, selectedSrc.Number);
                    if (formInfo == null)
                    {
                        return;
                    }

                    // The copy runs in a write transaction on the current page, using the editor's
                    // current UCS matrix for the clone.
                    CurrentPageTransaction.ExecuteThrowOnError((tran0, db0, pageId) =>
                    {
                        CopyWireNo(tran0, db0, editor.CurrentUserCoordinateSystem, selectedSrc, formInfo);
                        return true;
                    });
                }
            }
            catch(Exception ex)
            {
                // Any exception ends the loop; it is logged as fatal and shown with its message,
                // and OnExit still runs.
                SystemManager.Instance.LOGGER.Fatal("線番コピー", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}",
                                    "線番コピー", ex.Message);
            }
            finally
            {
                OnExit();
            }
        }
    }
}
