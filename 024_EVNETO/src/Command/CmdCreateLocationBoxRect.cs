/*
 * Implements CreateLocationBoxRect, which defines a rectangular location box from a start point
 * and an opposite corner. The four corners are written to the base class's aryPoints for
 * InnerOnCommand. If the rectangle intersects another location box, only the corner is asked for
 * again and the start point is kept. Any answer other than OK at either prompt ends with false.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.Interaction;

namespace EVNETO.Command
{
    /// <summary>
    /// 矩形図面枠作成の実行
    /// </summary>
    //6.0.4.0 ロケーションボックス、キー番号が必要 11.1.0.0格上げ
    public class CmdCreateLocationBoxRect : CmdLocationBase
    {
        // 矩形図面枠作成
        /// <summary>
        /// コマンドライン上からの実行
        /// </summary>
        [CommandMethod("EVNETO", "CreateLocationBoxRect", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            InnerOnCommand(() =>
            {
                var isOk = true;
                Point3d? firstPoint = null;
                while (true)
                {
                    if (!firstPoint.HasValue)
                    {

                        var pointOptions = new PromptPointOptions("\n始点:");

                        //Cancelが出来るようにする
                        pointOptions.AllowNone = true;
                        
                        var pointRes = UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, pointOptions);
                        if (pointRes.Status != PromptStatus.OK)
                        {
                            isOk = false;
                            break;
                        }

                        firstPoint = pointRes.Value;
                    }
                    //コーナーの記録
                    var cornerOptions = new PromptCornerOptions("\nコーナー:", firstPoint.Value);

                    //Cancelが出来るようにする
                    cornerOptions.AllowNone = true;

                    var cornerRes = UsePickOrPromptSelector.GetCornerWithoutObjectSnap(ed, cornerOptions);
                    if (cornerRes.Status != PromptStatus.OK)
                    {
                        isOk = false;
                        break;
                    }

                    // Extents3d orders the two picks. Example: start (10,20) and corner (4,30)
                    // give min (4,20) and max (10,30). These are stored as (4,20), (10,20),
                    // (10,30), (4,30), counter-clockwise from the lower-left corner.
                    Extents3d extoMid = new Extents3d(firstPoint.Value, firstPoint.Value);
                    extoMid.AddPoint(cornerRes.Value);
                    // The list is cleared on each attempt, so a rejected rectangle leaves no
                    // corners behind.
                    aryPoints.Clear();
                    aryPoints.Add(extoMid.MinPoint);
                    // The two mixed corners get Z 0, while the min and max points keep the Z of
                    // the picks.
                    aryPoints.Add(new Point3d(extoMid.MaxPoint.X, extoMid.MinPoint.Y, 0));
                    aryPoints.Add(extoMid.MaxPoint);
                    aryPoints.Add(new Point3d(extoMid.MinPoint.X, extoMid.MaxPoint.Y, 0));

                    // The whole corner list is tested at once; on a hit the loop keeps firstPoint
                    // and asks only for a new corner.
                    if (!IntersectWithLocationBox(aryPoints))
                    {
                        break;
                    }

                    ed.WriteMessage("\n他のロケーションBOXと交差しないように作成してください。");
                }
                
                //選択完了
                return isOk;
            });
        }
    }
}
