/*
 * Prepares and performs a scoot, a constrained move, of one circuit symbol together with the wire
 * segments it connects to. Create checks the connection layout and builds the executor only when
 * every connection is a segment and all segments share one orientation, horizontal or vertical. It
 * keeps at most one segment per direction and returns null for any other layout. It also derives
 * the segment bound and the direction flag stored on the instance. Drag shows the move through
 * MovePreview, which keeps the latest displacement in PreviewMatrix, and ExecuteImpl later applies
 * that same matrix to the connected symbols and to the symbol, then saves the symbol.
 */
using EVNETO.Common;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using Itjp.Ijcad.EditorInput;
using System.Diagnostics.CodeAnalysis;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.DatabaseServices;
using EVNETO.Common.Interaction;

namespace EVNETO.Command.Scoot
{
    /// <summary>
    /// 回路シンボルのスクートを行うクラス
    /// </summary>
    /// <remarks>セグメントの結線を考慮して座標を移動する処理を追加</remarks>
    public class CircuitSymbolScootExecutor : ScootExecutor
    {
        /// <summary>
        /// Returns null for every rejected layout and throws ArgumentException only for a
        /// connection index other than 0 or 1; filterValues go to the SegmentTrimTool, which is
        /// handed to the base class.
        /// </summary>
        public static CircuitSymbolScootExecutor Create(Transaction tran, Database db, Editor ed, long pageId,
                   IEnumerable<TypedValue> filterValues, CircuitSymbol circuit)
        {
            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"Start");

            if (circuit == null)
            {
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"circuitがヌル");
                return null;
            }

            var trimer = new SegmentTrimTool(filterValues);

            var aryPoints = new List<Point3d>(); // シンボルと接続するセグメントを延伸する接続座標
            var aryIntersectingId = new List<ObjectId>();

            // Every connection point of the symbol is gathered in aryPoints for GetConnectSymbol
            // below.
            foreach (var pt in circuit.GetAllConnectionPoint())
            {
                aryIntersectingId.AddRange(trimer.GetCrossPointSymbol(pt, circuit.Handle, Tolerance.Global.EqualPoint));
                aryPoints.Add(pt);
            }

            List<ConnectSymbol> connections = new List<ConnectSymbol>();
            Extents3d boundSegments = new Extents3d();

            var wireNoCloneSymbols = WireNoUtils.GetAllWireNoCloneSymbols(tran, db, ed);

            // GetConnectSymbol fills connections and boundSegments through ref; boundSegments is
            // reset in both branches further down, so only connections carries on from this call.
            if (!GetConnectSymbol(tran, db, circuit.GetConnectBound(0.0), aryPoints, circuit.Handle,
                                         filterValues, wireNoCloneSymbols, ref connections, ref boundSegments))
            {
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"接続シンボルが取得できない");
                return null;
            }
            // 接続リストの件数が1件未満なら処理しない
            if (connections.Count < 1)
            {
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"接続数が1つ以上ない");
                return null;
            }
            // 左右に接続するセグメントを選ぶ
            // ２つ以上接続していても、同じ方向にある場合は処理できないので、方向に１つずつまで
            KeyValuePair<Vector3d, ConnectSegment> leftMost = new KeyValuePair<Vector3d, ConnectSegment>();
            KeyValuePair<Vector3d, ConnectSegment> rightMost = new KeyValuePair<Vector3d, ConnectSegment>();
            bool? isHorizon = null;

            foreach (var conn in connections)
            {
                // A single connection that is not a segment rejects the whole symbol.
                var segConn = conn as ConnectSegment;
                if (segConn == null)
                {
                    return null;    // 接続リストがすべてセグメントでなければ、処理を抜ける
                }

                // Vector from the connected end to the far end, pointing away from the symbol:
                // with ConnectIndex 0 and a segment from (0,0) to (10,0) it is (10,0,0); with
                // ConnectIndex 1 it is (-10,0,0).
                var ptOpoObj = (segConn.ConnectIndex == 0) ? segConn.Segment.GetToPoint() - segConn.Segment.GetFromPoint()
                                                            : segConn.Segment.GetFromPoint() - segConn.Segment.GetToPoint();

                // The first segment fixes the orientation that all later ones must share, and it
                // seeds leftMost, which here just means the first direction found.
                if (isHorizon == null)
                {
                    // 水平基準のセグメントを見つける
                    if (segConn.Segment.IsHorizontal())
                    {
                        isHorizon = true;
                    }
                    else if (segConn.Segment.IsVertical())
                    {
                        isHorizon = false;
                    }
                    else
                    {
                        EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"水平でも垂直でもない");
                        return null;
                    }

                    leftMost = new KeyValuePair<Vector3d, ConnectSegment>(ptOpoObj, segConn);
                }
                else
                {
                    // 垂直方向がセグメントと異なればスクートできないので
                    if (segConn.Segment.IsHorizontal())
                    {
                        if (isHorizon == false)
                        {
                            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"接続セグメントと向きが異なる");
                            return null;
                        }
                    }
                    else if (segConn.Segment.IsVertical())
                    {
                        if (isHorizon == true)
                        {
                            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal($"接続セグメントと向きが異なる");
                            return null;
                        }
                    }
                    else
                    {
                        // A later segment that is neither horizontal nor vertical rejects the
                        // symbol without a log entry.
                        return null;
                    }
                    // 操作点と反対にあるセグメントのみ処理対象とする
                    var tidePoint = ptOpoObj.GetNormal();
                    // Segments pointing the same way as leftMost compete with it, and the shorter
                    // one wins; the opposite direction goes to rightMost, which likewise keeps the
                    // shortest. Lengths equal within tolerance keep the earlier segment. For
                    // example, +X segments of length 10 then 4, plus a -X segment of length 5,
                    // leave leftMost at (4,0,0) and rightMost at (-5,0,0).
                    if (tidePoint.IsEqualTo(leftMost.Key.GetNormal()))
                    {
                        // 操作点が同じsegの場合
                        if (ptOpoObj.Length < leftMost.Key.Length && !MathUtility.IsEqualRealVector(ptOpoObj.Length, leftMost.Key.Length))
                        {
                            leftMost = new KeyValuePair<Vector3d, ConnectSegment>(ptOpoObj, segConn);
                        }
                    }
                    else
                    {
                        if (rightMost.Value == null)
                        {
                            rightMost = new KeyValuePair<Vector3d, ConnectSegment>(ptOpoObj, segConn);
                        }
                        else if (ptOpoObj.Length < rightMost.Key.Length && !MathUtility.IsEqualRealVector(ptOpoObj.Length, rightMost.Key.Length))
                        {
                            rightMost = new KeyValuePair<Vector3d, ConnectSegment>(ptOpoObj, segConn);
                        }
                    }
                }
            }

            // スクート可能方向を決める
            // セグメントの端を引っ張っている方向にスクートできる。
            int moveRangeFlg = 3;   // 両方向

            // With segments on one side only, the bound becomes that segment's extents, and the
            // flag depends on which corner the connected end is on: for a segment from (0,0) to
            // (10,0) connected at (0,0) it is MinPoint, giving 2; connected at (10,0) it is
            // MaxPoint, giving 1.
            if (rightMost.Value == null)
            {
                boundSegments.Set(leftMost.Value.Segment.GetFromPoint(), leftMost.Value.Segment.GetFromPoint());
                boundSegments.AddPoint(leftMost.Value.Segment.GetToPoint());
                if (leftMost.Value.ConnectIndex == 0)
                {
                    if (boundSegments.MinPoint.IsEqualTo(leftMost.Value.Segment.GetFromPoint()))
                    {
                        // 左接続なら、左下へはスクートできない
                        moveRangeFlg = 2;
                    }
                    else if (boundSegments.MaxPoint.IsEqualTo(leftMost.Value.Segment.GetFromPoint()))
                    {
                        moveRangeFlg = 1;
                    }
                }
                else if (leftMost.Value.ConnectIndex == 1)
                {
                    if (boundSegments.MinPoint.IsEqualTo(leftMost.Value.Segment.GetToPoint()))
                    {
                        moveRangeFlg = 2;
                    }
                    else if (boundSegments.MaxPoint.IsEqualTo(leftMost.Value.Segment.GetToPoint()))
                    {
                        moveRangeFlg = 1;
                    }
                }
                else
                {
                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Error($"接続点インデックスが無効です。");
                    throw new ArgumentException("接続点インデックスが無効です。");
                }
            }
            else
            {
                // 上下セグメントと繋がっているシンボルは、いまのところ想定しない
                var endPoint = (leftMost.Value.ConnectIndex == 0) ? leftMost.Value.Segment.GetToPoint()
                                                                  : leftMost.Value.Segment.GetFromPoint();
                // With segments on both sides, the bound spans from one far end to the other and
                // the flag stays 3; far ends (-5,0) and (10,0) give the bound (-5,0)-(10,0).
                boundSegments.Set(endPoint, endPoint);

                var endPoint2 = (rightMost.Value.ConnectIndex == 0) ? rightMost.Value.Segment.GetToPoint()
                                                                   : rightMost.Value.Segment.GetFromPoint();
                boundSegments.AddPoint(endPoint2);
            }

            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"End");
            // isHorizon has a value by now because at least one segment connection passed the
            // loop; connections is copied into a new list, and _selectBound uses the same
            // zero-offset connect bound that GetConnectSymbol received.
            return new CircuitSymbolScootExecutor(trimer)
            {
                symbol = circuit,
                PreviewStartPoint = circuit.GetPosition(),
                IsHorizon = isHorizon.Value,
                _selectBound = circuit.GetConnectBound(0.0),
                _segmentBound = boundSegments,
                _aryConnection = new List<ConnectSymbol>(connections),
                moveRangeFlg = moveRangeFlg
            };
        }

        protected CircuitSymbolScootExecutor(SegmentTrimTool trimer)
            : base(trimer)
        {
        }

        /// <summary>
        /// 移動させるパーツシンボルのリストを返します。
        /// </summary>
        /// <returns>パーツシンボルリストのリスト</returns>
        public override IEnumerable<PageSymbol> GetPageSymbol()
        {
            // Yields nothing when the symbol is not a PageSymbol; because this is an iterator, the
            // check runs only when the result is enumerated.
            var pageSymbols = symbol as PageSymbol;
            if (pageSymbols != null)
            {
                yield return pageSymbols;
            }
        }

        public override PromptPointResult Drag(Database db, Editor ed)
        {
            // Only the symbol itself is in the drag selection set.
            var ss = SelectionSet.FromObjectIds(new ObjectId[] { this.symbol.GetObjectID(db) });

            var prompt = "\n移動先を指定：";
            var promptPointResult = UsePickOrPromptSelector.DragWithoutObjectSnap(ed, ss, prompt, MovePreview);
            // The cast gives null when the drag result is not a PromptPointResult.
            return promptPointResult as PromptPointResult;
        }

        /// <summary>
        /// ドラッグ時の移動プレビュー
        /// </summary>
        /// <param name="pt">マウス座標</param>
        /// <param name="mat">移動行列</param>
        /// <returns></returns>
        public override SamplerStatus MovePreview(Point3d pt, ref Matrix3d mat)
        {
            // マウスの座標を垂直軸上になるよう調整し動きを作る
            Vector3d vec = GetMoveVector(pt);

            // 全体移動行列作成
            PreviewMatrix = mat = Matrix3d.Displacement(vec);

            // The matrix just stored in PreviewMatrix is exactly what ExecuteImpl applies, so the
            // committed move equals the last preview.
            return SamplerStatus.OK;
        }

        /// <summary>
        /// スクートを実行します
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="ed"></param>
        /// <returns></returns>
        protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
        {
            // _aryConnection and PreviewMatrix come from Create and the last MovePreview; the
            // connected symbols are moved first, then the symbol, both by that one matrix.
            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"Start");

            // 接続シンボル移動
            MoveConnectionSymbol(tr, db, _aryConnection, PreviewMatrix);

            // シンボルを移動する
            var cts = symbol as CircuitSymbol;
            // symbol was set to the CircuitSymbol passed to Create, so this cast is non-null for
            // instances built there.
            cts.TransformBy(tr, db, PreviewMatrix);

            // シンボルを上書き保存
            if (!cts.AppSave(tr, db))
            {
                // On a failed AppSave the moves already made through tr are still pending; the
                // transaction's owner decides whether they persist.
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"End false");
                return false;
            }
            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"End true");
            return true;
        }
    }
}
