/*
 * Implements CreateLocationBox, which collects the outline of a location box as a polygon of
 * clicked points, with ortho mode forced on while picking. Points go into the base class's
 * aryPoints, and each accepted point gets a preview line; a point that IntersectWithLocationBox
 * flags is refused. The outline closes either by clicking the start point again once two points
 * exist, or by right-click or Enter once three points exist. Escape ends without closing. The
 * lambda's result tells InnerOnCommand whether a closed outline was obtained.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using EVNETO.Common.Interaction;
using System.Linq;

namespace EVNETO.Command
{
    /// <summary>
    /// ロケーションBOX作成の実行（間交点指摘あり）
    /// </summary>
    //6.0.4.0 ロケーションボックス、キー番号が必要 11.1.0.0格上げ
    public class CmdCreateLocationBox : CmdLocationBase
    {
        /// <summary>
        /// コマンドライン上からの実行
        /// </summary>
        [CommandMethod("EVNETO", "CreateLocationBox", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            InnerOnCommand(() =>
            {

                // The user's ortho setting is saved and restored after the loop, which runs with
                // ortho on.
                var orthomode = doc.Database.Orthomode;
                doc.Database.Orthomode = true; //オルソを有効化

                var message = "\n開始点:";
                PromptPointResult resPoint;
                bool bClose;
                while (true)
                {
                    bClose = false;
                    var options = new PromptPointOptions(message);
                    // AllowNone lets Enter or right-click return a status other than OK without
                    // cancelling, which is how the outline is closed below.
                    options.AllowNone = true;

                    //前の点も記録
                    if (aryPoints.Count > 0)
                    {
                        // The last point becomes the base point, giving a rubber-band line from
                        // the previous vertex.
                        options.BasePoint = aryPoints.Last();
                        options.UseBasePoint = true;
                    }

                    resPoint = UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, options);
                    if (resPoint.Status == PromptStatus.OK)
                    {
                        // 2台上での線に重ならないように作成してください
                        if (IntersectWithLocationBox(resPoint.Value))
                        {
                            ed.WriteMessage("\n他のロケーションBOXと交差しないように作成してください。");
                            continue;
                        }

                        if (aryPoints.Count >= 1)
                        {
                            // Clicking the start point closes only when at least two points exist.
                            // The start point is then appended again, so the list ends with a copy
                            // of the first point.
                            if (aryPoints.First().IsEqualTo(resPoint.Value))
                            {
                                //始点を指示した場合
                                if (aryPoints.Count >= 2)
                                {
                                    //3点以上してしている状態
                                    bClose = true;
                                }
                                else
                                {
                                    //2点までの状態
                                    ed.WriteMessage("\n2点以上指定してから、始点を選択してください。");
                                    continue;
                                }
                            }
                        }

                        //輪郭線の登録 
                        aryPoints.Add(resPoint.Value);

                        CreatePreviewLine();

                        //　6.0.4.0 ここから
                        //メッセージ作り直し
                        if (aryPoints.Count + 1 < 4)
                        {
                            // The prompt names the next point. After 1 or 2 points it asks for the
                            // 2nd or 3rd point; from 3 points on it also offers closing by
                            // right-click, matching the Count > 2 rule below.
                            message = string.Format("\n{0}点目:", aryPoints.Count + 1);
                        }
                        else
                        {
                            message = string.Format("\n{0}点目［閉じる(右クリック)］:", aryPoints.Count + 1);
                        }
                        //　6.0.4.0
                    }
                    else if (resPoint.Status != PromptStatus.Cancel && aryPoints.Count > 2)
                    {
                        // Enter or right-click closes only with three or more points. With fewer
                        // points, or on Escape, the loop ends and bClose stays false.
                        bClose = true;
                    }
                    else
                    {
                        //編集完了（Escape）
                        break;
                    }

                    if (bClose)
                    {
                        // An outline closed by clicking already ends with its start point, so no
                        // closing preview line is drawn.
                        if (aryPoints.First().IsEqualTo(aryPoints.Last()))
                        {
                            //始点を指示して終了
                            if (aryPoints.First().IsEqualTo(resPoint.Value))
                            {
                                doc.Editor.UpdateScreen();
                            }
                            break;
                        }
                        //　2点以上になっていて選択しれいてるなら
                        //閉じて終わる
                        if (IntersectWithLocationBox(aryPoints.First()))
                        {
                            //始点に重なっていたらエラーにして再取得
                            //他のロケーションBOXと重なっているので作成できませんでした。
                            ed.WriteMessage("\n他のロケーションBOXと交差しないように作成してください。");
                            continue;
                        }
                        
                        // Draws the closing edge from the last point to the first. The first point
                        // is not appended, so the list holds each vertex once.
                        CreatePreviewLine(aryPoints.Last(), aryPoints.First());
                        doc.Editor.UpdateScreen();
                        
                        break;
                    }
                }

                doc.Database.Orthomode = orthomode;

                // True only when the outline was closed; false after Escape or too few points.
                return bClose;
            });
        }
    }
}
