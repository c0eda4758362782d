/*
 * Runs the interactive picking for placing several wire numbers. Select starts with
 * SelectFirstObject, which prompts for a wiring Line or a wire-number BlockReference; keyword S
 * switches it to picking a point that starts an auxiliary line. If the user cancels there, that
 * result is returned at once. An auxiliary-line start leads to an end-point prompt. A picked
 * object leads to further picks of the same type until Enter is pressed. One
 * MultiSenbanSelectResult is built up and passed through both stages.
 */
using System;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;

namespace EVNETO.Command
{
    internal class InsertMultiSenbanSelector
    {
        private readonly Editor editor;

        public InsertMultiSenbanSelector(Editor editor)
        {
            this.editor = editor;
        }

        public MultiSenbanSelectResult Select(bool isAuxiliaryLineMode)
        {
            SystemManager.Instance.LOGGER.Info("オブジェクト選択開始");

            // A cancelled result still carries a mode: the prompt that was active when the user
            // cancelled.
            var ret = SelectFirstObject(isAuxiliaryLineMode);
            if (Misc.IsCancel(ret.Status))
            {
                SystemManager.Instance.LOGGER.Info("オブジェクト選択完了（キャンセル）");
                return ret;
            }

            MultiSenbanSelectResult resultSenbanResult = null;

            // There is no default; every OK result from SelectFirstObject carries one of these
            // three modes, and cancels have already returned.
            switch (ret.Mode)
            {
                case InsertMode.Wire:
                case InsertMode.Senban:
                    resultSenbanResult = SelectObject(ret);
                    break;

                case InsertMode.AuxiliaryLine:
                    resultSenbanResult = SelectAuxiliaryLine(ret);
                    break;
            }

            SystemManager.Instance.LOGGER.Info("オブジェクト選択完了");
            return resultSenbanResult;
        }


        private MultiSenbanSelectResult SelectFirstObject(bool isLineMode)
        {
            SystemManager.Instance.LOGGER.Info("最初のオブジェクト選択開始");

            //配線線番選択用オプションの作成
            var peo = new PromptEntityOptions("\n配線または線番を選択[補助線に切替(S)]", "S");
            peo.AppendKeywordsToMessage = true;
            // Only BlockReference and Line can be picked, and only as those exact types.
            peo.AddAllowedClass(typeof(BlockReference), true);
            peo.AddAllowedClass(typeof(Line), true);

            //点選択用オプションの作成
            var ppo = new PromptPointOptions("\n補助線の始点を選択[配線・線番選択に切替(S)]", "S");
            ppo.AppendKeywordsToMessage = true;
            ppo.AllowArbitraryInput = false;
            // Enter yields None, which matches no branch below, so the point prompt repeats.
            ppo.AllowNone = true; //BRX.Standbyでのキーワード入力時にはヌル（nothing）を返却しない

            var result = MultiSenbanSelectResult.CreateCancelResult();
            PromptEntityResult per;

            // Keyword S flips between point and object prompting. The loop leaves only on a
            // confirmed point, a Line or BlockReference pick, or a cancel.
            while (true)
            {
                editor.WriteMessage("\n");

                if (isLineMode)
                {
                    // 補助線の始点を選択する。
                    var ppr = UsePickOrPromptSelector.GetPointWithoutObjectSnap(editor, ppo);

                    // キーワードが入力された場合は
                    if (ppr.Status == PromptStatus.Keyword)
                    {
                        // 点選択モードと配線・線番選択モードを入れ替えて、ループの先頭に戻る。
                        isLineMode = false;
                        continue;
                    }

                    // キャンセルの場合は、抜けて戻る。
                    if (Misc.IsCancel(ppr))
                        break;

                    // 点が確定された場合は
                    if (ppr.Status == PromptStatus.OK)
                    {
                        // キーフレーズを「2」すなわち「補助線」を登録する。
                        result = MultiSenbanSelectResult.CreateOKResult(InsertMode.AuxiliaryLine);

                        //始点を記録する。
                        result.StartPoint = ppr.Value;
                        break;
                    }
                    continue;
                }
                else
                {
                    per = editor.GetEntity(peo);

                    // キーワードが入力された場合は
                    if (per.Status == PromptStatus.Keyword)
                    {
                        // 点選択モードと配線・線番選択モードを入れ替えて、ループの先頭に戻る。
                        isLineMode = true;
                        continue;
                    }

                    // キャンセルの場合は、抜けて戻る
                    if (Misc.IsCancel(per))
                        break;

                    // オブジェクト選択の場合を含む
                    if (per.Status == PromptStatus.OK)
                    {
                        var oid = per.ObjectId;
                        // オブジェクト選択の場合、直線か線番か更にチェックを行う。（通常選択）
                        if (DwgInfoUtils.IsObjectClass(oid, typeof(Line)))
                        {
                            result = MultiSenbanSelectResult.CreateOKResult(InsertMode.Wire);
                            // The picked point is stored with the id, so each object keeps where
                            // it was clicked.
                            result.AddObjectId(oid, per.PickedPoint);
                            break;
                        }
                        if (DwgInfoUtils.IsObjectClass(oid, typeof(BlockReference)))
                        {
                            result = MultiSenbanSelectResult.CreateOKResult(InsertMode.Senban);
                            result.AddObjectId(oid, per.PickedPoint);
                            break;
                        }

                        // 想定外のオブジェクトだ。
                        SystemManager.Instance.LOGGER.WarnFormat("想定外のオブジェクトの種類、選択モード継続.. : class={0}",
                            oid.ObjectClass.Name);
                    }
                }
            }

            if (result.Status == PromptStatus.Cancel)
            {
                // The mode on a cancel reflects the prompt in use at that moment, not the mode the
                // caller passed in.
                result.Mode = isLineMode ? InsertMode.AuxiliaryLine : InsertMode.Wire;
            }

            SystemManager.Instance.LOGGER.Info("最初のオブジェクト選択完了");
            return result;
        }

        private MultiSenbanSelectResult SelectObject(MultiSenbanSelectResult result)
        {
            SystemManager.Instance.LOGGER.Info("ワイヤーあるいは線番のオブジェクト選択開始");

            string message = null;
            Type requiredType = null;

            // The mode set by the first pick fixes which single type later picks may have.
            switch (result.Mode)
            {
                case InsertMode.Wire:
                    message = "\n配線を選択:";
                    requiredType = typeof(Line);
                    break;

                case InsertMode.Senban:
                    message = "\n線番を選択:";
                    requiredType = typeof(BlockReference);
                    break;
            }

            //配線線番選択用オプションの作成
            var peo = new PromptEntityOptions(message);
            peo.AllowNone = true; //BRX.Standbyでのキーワード入力時にはヌル（nothing）を返却しない
            peo.AddAllowedClass(requiredType, true);

            //2Dのとき、フェンスの始点がうまくusePickを呼んだ２回目にでてこないので、１回目でわざと変なフェンス点を登録しておく
            editor.SetImpliedSelection(new ObjectId[] { });
            // The implied selection highlights the objects already in the result while more are
            // picked.
            editor.SetImpliedSelection(result.GetObjectIds());

            while (true)
            {
                // Each OK pick is added and re-highlighted. Enter (None) finishes with status OK.
                // Any other non-cancel status prompts again.
                var respoe = editor.GetEntity(peo);

                // キャンセルの場合は、選択を破棄して抜けて戻る
                if (respoe.Status == PromptStatus.Cancel)
                {
                    // The collected objects are dropped; the result's status is not changed here.
                    result.ClearObjects();
                    break;
                }

                if (respoe.Status == PromptStatus.OK)
                {
                    result.AddObjectId(respoe.ObjectId, respoe.PickedPoint);
                    editor.SetImpliedSelection(result.GetObjectIds());
                    continue;
                }

                if (respoe.Status == PromptStatus.None)
                {
                    result.Status = PromptStatus.OK;
                    break;
                }
            }

            //2Dのとき、フェンスの始点がうまくusePickを呼んだ２回目にでてこないので、わざと変なフェンス点を登録おしてる分を削除しておく
            editor.SetImpliedSelection(new ObjectId[] { });

            SystemManager.Instance.LOGGER.Info("ワイヤーあるいは線番のオブジェクト選択完了");
            return result;
        }

        private MultiSenbanSelectResult SelectAuxiliaryLine(MultiSenbanSelectResult input)
        {
            SystemManager.Instance.LOGGER.Info("補助線指定開始");

            // 補助線用の点を取得する。
            MultiSenbanSelectResult result;
            // The monitor starts from the first stage's point and supplies the end-point prompt
            // options; it is disposed once the result is set.
            using (var monitor = new AuxiliaryLinePointMonitor(editor, input.StartPoint))
            {
                var ppr = UsePickOrPromptSelector.GetPointWithoutObjectSnap(
                    editor, monitor.GetEndPointOptions("\n終点:")
                    );

                // キャンセルの場合は、抜けて戻る。
                if (Misc.IsCancel(ppr))
                {
                    // A fresh cancel result replaces the input, so the start point is not returned
                    // on cancel.
                    result = MultiSenbanSelectResult.CreateCancelResult();
                }
                else
                {
                    result = input;
                    // The end point is read from monitor.ResultPoint rather than the prompt's own
                    // value, and the input result is reused with its start point kept.
                    result.EndPoint = monitor.ResultPoint;
                }
            }

            SystemManager.Instance.LOGGER.Info("補助線指定完了");
            return result;
        }
    }
}
