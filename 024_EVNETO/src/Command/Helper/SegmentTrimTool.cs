/*
 * Fits circuit symbols and wire segments together on a drawing page. It works out the shift that
 * puts a symbol's connection points onto nearby horizontal or vertical segments, and it splits
 * segments that the symbol covers at those points. It also finds segments whose ends touch a
 * symbol or another segment, snaps a picked point to a nearby segment or connection point, and
 * sorts duplicates out of a list. Most paths run a crossing-window selection on an Editor with the
 * shared _selectionFilter, resolve the ids through PageObjectFactory, then compare geometry.
 * InternalAdjustCircuitSymbolPosition feeds SearchDestinationSegment, and
 * TrimSegmentsByCircuitSymbol feeds TrimIntersectsSegment, which calls TrimSegmentByCircuitSymbol
 * once per segment.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Reactor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// セグメントトリム（補正）処理ツール
    /// </summary>
    public class SegmentTrimTool
    {
        /// <summary>
        /// シンボルモデル空間における最外部境界の大きさに対し付与するバッファ
        /// </summary>
        private readonly double _symbolBboxBuffer;
        /// <summary>
        /// Filter passed to every crossing-window selection in the class, so it decides which
        /// objects the adjustment, trim, search and snap methods ever see.
        /// </summary>
        private readonly SelectionFilter _selectionFilter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="selectionFilter">シンボル-セグメント位置調整オプションや回路シンボルの配置図上のアノテーションあるいは端子アノテーションと重なった場合に位置調整しないというルールをみたすときにはFilter付きのSelectionFilterを指定する</param>
        /// <param name="symbolBboxBuffer">シンボル-セグメント位置調整オプションやセグメントトリムで使用するコネクトポイントとなるシンボルのバウンダリーボックス拡張幅</param>
        public SegmentTrimTool(SelectionFilter selectionFilter, double symbolBboxBuffer)
        {
            // When no buffer is given, the constructors use 5.0. The buffer widens GetConnectBound
            // in SearchDestinationSegment, InternalAdjustCircuitSymbolPosition and
            // TrimSegmentsByCircuitSymbol; the symbol overload of GetConnectionSegment uses a
            // fixed 1.0 instead.
            _symbolBboxBuffer = symbolBboxBuffer;
            _selectionFilter = selectionFilter;
            // Logs the filter entries joined by commas so the active selection conditions appear
            // in debug output.
            SystemManager.Instance.LOGGER.DebugFormat("SegmentTrimTool useFilter={0}",
                string.Join(",", selectionFilter.GetFilter()));
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="selectionFilter">シンボル-セグメント位置調整オプションや回路シンボルの配置図上のアノテーションあるいは端子アノテーションと重なった場合に位置調整しないというルールをみたすときにはFilter付きのSelectionFilterのフィルタ条件を指定する</param>
        /// <param name="symbolBboxBuffer">シンボル-セグメント位置調整オプションやセグメントトリムで使用するコネクトポイントとなるシンボルのバウンダリーボックス拡張幅</param>
        public SegmentTrimTool(IEnumerable<TypedValue> selectionFilter, double symbolBboxBuffer) :
            this(new SelectionFilter(selectionFilter.ToArray()), symbolBboxBuffer)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="selectionFilter">シンボル-セグメント位置調整オプションや回路シンボルの配置図上のアノテーションあるいは端子アノテーションと重なった場合に位置調整しないというルールをみたすときにはFilter付きのSelectionFilterを指定する</param>
        public SegmentTrimTool(SelectionFilter selectionFilter) : this(selectionFilter, 5.0)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="selectionFilter">シンボル-セグメント位置調整オプションや回路シンボルの配置図上のアノテーションあるいは端子アノテーションと重なった場合に位置調整しないというルールをみたすときにはFilter付きのSelectionFilterのフィルタ条件を指定する</param>
        public SegmentTrimTool(IEnumerable<TypedValue> selectionFilter) : this(selectionFilter, 5.0)
        {
        }

        /// <summary>
        /// 水平・垂直線の始終点からシンボルのコネクトポイントまでの補正移動量を求める
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="pageId">ページID</param>
        /// <param name="symbol">補正対象シンボル</param>
        /// <param name="segmentIds">検索対象セグメント</param>
        /// <returns></returns>
        public Vector3d? SearchDestinationSegment(Transaction tran, Database db, long pageId, CircuitSymbol symbol, ObjectId[] segmentIds)
        {
            // Ids are resolved on pageId, and ids that are not segments come back null and are
            // skipped, so segmentIds may hold any selected objects.
            var pageObjFactory = new PageObjectFactory(tran, db, pageId);
            // Running minimum of |dx|+|dy| over candidate offsets; starting at MaxValue makes the
            // first computed vector always win.
            var minSegmentLength = double.MaxValue;
            Vector3d? offsetVector = null;

            foreach (var seg_id in segmentIds)
            {
                var segment = pageObjFactory.GetSymbol<Segment>(seg_id);
                if (segment == null) { continue; }
                // Oblique segments produce no candidate at all.
                if (segment.IsHorizontal() == false && segment.IsVertical() == false) { continue; }

                var offsetX = 0.0;
                var offsetY = 0.0;
                // Buffered connect bound, used below to require that the segment end reaches the
                // symbol's area before an X (or Y) shift is accepted.
                var symbolFixExtents = symbol.GetConnectBound(_symbolBboxBuffer);

                if (segment.IsHorizontal())
                {
                    // 水平線の始終点の場合

                    // シンボルの接続点を取得する
                    ConnectionPointPair connectPoints = symbol.GetHorizontalConnectionPoints(segment.GetFromPoint().Y);
                    if (connectPoints == null) { continue; }
                    // Vertical part of the shift: the distance from the segment's Y to the Y at
                    // which the connection pair sits. Example: a segment at Y=10, the symbol at
                    // Y=4 and a relative center Y of 2 give offsetY=4. It is set whenever a pair
                    // exists, even if no X shift is found below.
                    offsetY = segment.GetFromPoint().Y - symbol.GetPosition().Y - connectPoints.GetRelativeCenterY();

                    // True when the segment runs in +X from its From point to its To point.
                    var fromToOrderBig = segment.GetToPoint().X - segment.GetFromPoint().X > 0;
                    var symbolCenterX = symbol.GetPosition().X;
                    // segmentFromX holds the To point's X and segmentToX holds the From point's X;
                    // the branches below rely on that assignment.
                    var segmentFromX = segment.GetToPoint().X;
                    var segmentToX = segment.GetFromPoint().X;

                    // notEqual means the whole segment lies left of the symbol's position, and
                    // equal means it lies wholly to the right. If the position lies between the
                    // ends or on one of them, neither holds and offsetX stays 0.
                    var notEqual = symbolCenterX > segmentFromX && symbolCenterX > segmentToX;
                    var equal = symbolCenterX < segmentFromX && symbolCenterX < segmentToX;

                    // 水平線の接続点座標
                    var connectSegmentFromX = connectPoints.First?.GetPoint(symbol.GetPosition()).X;
                    var connectSegmentToX = connectPoints.Second?.GetPoint(symbol.GetPosition()).X;

                    // Segment on the left: the First connection point is moved onto the segment's
                    // right-hand end, which is segmentFromX when fromToOrderBig and segmentToX
                    // otherwise, and only if the bound check passes. Example: From (0,10), To
                    // (40,10), symbol at X=60, First point at X=50. fromToOrderBig holds and
                    // segmentFromX=40; if MinPoint.X <= 40, then offsetX = 40-50 = -10.
                    if (notEqual)
                    {
                        if (connectSegmentFromX != null) {
                            if (fromToOrderBig)
                            {
                                if (symbolFixExtents.MinPoint.X <= segmentFromX)
                                {
                                    offsetX = segmentFromX - connectSegmentFromX.Value;
                                }
                            }
                            else
                            {
                                if (segmentToX <= symbolFixExtents.MaxPoint.X)
                                {
                                    offsetX = segmentToX - connectSegmentFromX.Value;
                                }
                            }
                        }
                    }
                    else if (equal)
                    {
                        // Segment on the right: the Second connection point is moved onto the
                        // segment's left-hand end (segmentToX when fromToOrderBig, segmentFromX
                        // otherwise), again subject to a bound check. A missing Second point
                        // leaves offsetX at 0.
                        if (connectSegmentToX != null) {
                            if (fromToOrderBig)
                            {
                                if (segmentToX <= symbolFixExtents.MaxPoint.X)
                                {
                                    offsetX = segmentToX - connectSegmentToX.Value;
                                }
                            }
                            else
                            {
                                if (symbolFixExtents.MinPoint.X <= segmentFromX)
                                {
                                    offsetX = segmentFromX - connectSegmentToX.Value;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 垂直線の始終点の場合

                    // シンボルの接続点を取得する
                    ConnectionPointPair connectPoints = symbol.GetVerticalConnectionPoints(segment.GetFromPoint().X);
                    // Mirrors the horizontal case with X and Y swapped. The pair is looked up by
                    // the segment's X, and offsetX aligns the pair's center X. offsetY moves the
                    // First point to an end of a segment below the symbol, or the Second point to
                    // an end of a segment above it.
                    if (connectPoints == null) { continue; }
                    offsetX = segment.GetFromPoint().X - symbol.GetPosition().X - connectPoints.GetRelativeCenterX();

                    var fromToOrderBig = segment.GetToPoint().Y - segment.GetFromPoint().Y > 0;
                    var symbolCenterY = symbol.GetPosition().Y;
                    var segmentFromY = segment.GetToPoint().Y;
                    var segmentToY = segment.GetFromPoint().Y;

                    var notEqual = symbolCenterY > segmentFromY && symbolCenterY > segmentToY;
                    var equal = symbolCenterY < segmentFromY && symbolCenterY < segmentToY;

                    // 垂直線の接続点座標
                    var connectSegmentFromY = connectPoints.First?.GetPoint(symbol.GetPosition()).Y;
                    var connectSegmentToY = connectPoints.Second?.GetPoint(symbol.GetPosition()).Y;

                    if (notEqual)
                    {
                        if (connectSegmentFromY != null)
                        {
                            if (fromToOrderBig)
                            {
                                if (symbolFixExtents.MinPoint.Y <= segmentFromY)
                                {
                                    offsetY = segmentFromY - connectSegmentFromY.Value;
                                }
                            }
                            else
                            {
                                if (segmentToY <= symbolFixExtents.MaxPoint.Y)
                                {
                                    offsetY = segmentToY - connectSegmentFromY.Value;
                                }
                            }
                        }
                    }
                    else if (equal)
                    {
                        if (connectSegmentToY != null)
                        {
                            if (fromToOrderBig)
                            {
                                if (segmentToY <= symbolFixExtents.MaxPoint.Y)
                                {
                                    offsetY = segmentToY - connectSegmentToY.Value;
                                }
                            }
                            else
                            {
                                if (symbolFixExtents.MinPoint.Y <= segmentFromY)
                                {
                                    offsetY = segmentFromY - connectSegmentToY.Value;
                                }
                            }
                        }
                    }
                }

                // 最短のものを取得
                var vector = new Vector3d(offsetX, offsetY, 0);
                // Candidates are ranked by Manhattan length; for example (-10,4) scores 14.
                var length = Math.Abs(vector.X) + Math.Abs(vector.Y);

                // The strict < keeps the earliest segment on a tie. A segment that yields (0,0)
                // scores 0 and wins, so the result can be a zero vector rather than null.
                if (length < minSegmentLength)
                {
                    offsetVector = vector;
                    minSegmentLength = length;
                }
            }
            // Null only when no segment produced a candidate: none resolved, all were oblique, or
            // no connection pair existed at the segment's coordinate.
            return offsetVector;
        }

        /// <summary>
        /// シンボルと位置的に重なったかを確認し、重なったならば分割した水平・垂直線を生成して返す
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">座標系</param>
        /// <param name="symbol">分割対象のシンボル</param>
        /// <param name="segment">分割対象の水平・垂直線</param>
        /// <param name="fromToOrder">取得した始終点のXY座標が並んでいる順番</param>
        /// <param name="isWatari">分割対象の水平・垂直線がワタリのセグメントか</param>
        /// <returns></returns>
        public IList<Segment> TrimSegmentByCircuitSymbol(Transaction tran, Database db, Matrix3d cs, CircuitSymbol symbol, Segment segment, bool fromToOrder, bool isWatari = false)
        {
            // A null result means the segment does not apply to this symbol; an empty list means
            // it is aligned but nothing was trimmed or kept.
            if (symbol is null || segment is null) { return null; }
            if (segment.IsOblique()) { return null; }

            ConnectionPointPair connectPair = null;

            // シンボルの接続点を取得し、位置が合っているかを確認する
            if (segment.IsHorizontal())
            {
                // 接続点取得
                connectPair = symbol.GetHorizontalConnectionPoints(segment.GetFromPoint().Y);
                // The segment must sit on the symbol's connection pair: its Y minus the symbol's Y
                // must equal the pair's relative center Y within Tolerance.Global.EqualPoint.
                // Example: with the symbol at Y=4 and a center of 2, a segment at Y=6.01 passes
                // only if EqualPoint >= 0.01.
                if (connectPair is null) { return null; }

                // シンボル接続点-セグメント位置計算
                var offsetY = segment.GetFromPoint().Y - symbol.GetPosition().Y;

                // 許容誤差を超えてずれている場合は対象外
                if (Itjp.Ijcad.Geometry.Tolerance.Global.EqualPoint < Math.Abs(connectPair.GetRelativeCenterY() - offsetY))
                {
                    return null;
                }
            }
            else
            {
                // 接続点取得
                connectPair = symbol.GetVerticalConnectionPoints(segment.GetFromPoint().X);
                // Vertical counterpart: the segment's X offset from the symbol must match the
                // pair's relative center X within the same tolerance.
                if (connectPair is null) { return null; }

                // シンボル接続点-セグメント位置計算
                var offsetX = segment.GetFromPoint().X - symbol.GetPosition().X;

                // 許容誤差を超えてずれている場合は対象外
                if (Itjp.Ijcad.Geometry.Tolerance.Global.EqualPoint < Math.Abs(connectPair.GetRelativeCenterX() - offsetX))
                {
                    return null;
                }
            }

            // セグメントから分割した新たなセグメントを取得する

            var list = new List<Segment>();

            // Pair counts other than 1 or 2 match no case and return the empty list.
            switch (connectPair.GetCount())
            {
                case 1:         // 始終点は1つの接続点を持つ
                    // With one connection point, the point is made absolute from the symbol's
                    // position, and the segment is trimmed from it in the point's Direction.
                    var oneConnect = connectPair.GetEither();
                    var oneTrimFrom = oneConnect.GetPoint(symbol.GetPosition());
                    // On a successful trim the same Segment instance is returned. If Trim reports
                    // no change, the segment is still kept when the point coincides with one of
                    // its ends.
                    if (segment.Trim(tran, db, oneTrimFrom, oneConnect.Direction))
                    {
                        list.Add(segment);
                    }
                    else if (oneTrimFrom.IsEqualTo(segment.GetFromPoint()) ||
                        oneTrimFrom.IsEqualTo(segment.GetToPoint()))
                    {
                        // 交差していない場合、接続点がセグメントの始点か終点の場合は対象とする
                        list.Add(segment);
                    }
                    break;
                case 2:         // 始終点は2つの接続点を持つ

                    // Both connection points are made absolute from the symbol's position.
                    var fromTrim = connectPair.First.GetPoint(symbol.GetPosition());
                    var toTrim = connectPair.Second.GetPoint(symbol.GetPosition());

                    // For a watari segment nothing is split; it is returned only if one of its
                    // ends already lies on either connection point.
                    if (isWatari)
                    {
                        // ワタリの場合

                        if (fromTrim.IsEqualTo(segment.GetFromPoint()) || fromTrim.IsEqualTo(segment.GetToPoint()))
                        {
                            list.Add(segment);
                        }
                        else if (toTrim.IsEqualTo(segment.GetFromPoint()) || toTrim.IsEqualTo(segment.GetToPoint()))
                        {
                            list.Add(segment);
                        }
                    }
                    else
                    {
                        // ワタリではない場合

                        var trimSegments = segment.Trim(tran, db, cs, fromTrim, toTrim, fromToOrder);
                        // Trim splits the segment at fromTrim and toTrim, with fromToOrder giving
                        // the number-order direction of its ends; null means no split and adds
                        // nothing.
                        if (trimSegments != null)
                        {
                            // Every piece gets the wire number symbol read from the first piece,
                            // so all parts of the split keep one wire number.
                            var wireNo = trimSegments[0].GetWireNoSymbol(tran, db);
                            foreach (var trim in trimSegments)
                            {
                                trim.SetWireNoSymbol(tran, db, wireNo);
                                list.Add(trim);
                            }
                        }
                    }
                    break;
            }

            // Holds the trimmed pieces, the single kept segment, or nothing.
            return list;
        }

        /// <summary>
        /// シンボルと重なったセグメントを取得し、重なったならば分割した水平・垂直線を生成して返す
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">座標系</param>
        /// <param name="pageId">ページID</param>
        /// <param name="numberOrder">番号順</param>
        /// <param name="symbol">分割対象のシンボル</param>
        /// <param name="segmentIds">分割対象のセグメント</param>
        /// <param name="isWatari">分割対象の水平・垂直線がワタリのセグメントか</param>
        /// <returns></returns>
        public IList<Segment> TrimIntersectsSegment(Transaction tran, Database db, Matrix3d cs, long pageId,
            OrderInPage numberOrder, CircuitSymbol symbol, ObjectId[] segmentIds, bool isWatari = false)
        {
            // 回路記号に関連するセグメントを取得し、水平線 or 垂直線なら関連するセグメント情報を生成する
            var pageObjFactory = new PageObjectFactory(tran, db, pageId);

            // Collects pieces from every segment; the result is never null but may be empty.
            var ret = new List<Segment>();

            foreach (var seg_id in segmentIds)
            {
                // 関連するセグメントを取得する（関連していないなら null）
                var seg = pageObjFactory.GetSymbol<Segment>(seg_id);
                // Ids that do not resolve to a Segment are skipped here, and oblique segments are
                // skipped below.
                if (seg is null) { continue; }

                // 水平線、または、垂直線ならば接続点情報を生成する
                if (seg.IsHorizontal() == false && seg.IsVertical() == false) { continue; }

                // 番号順で終点が始点より前でなければtrue
                var isSmall = 0 <= numberOrder.CompareOrder(seg.GetToPoint(), seg.GetFromPoint(), null);

                // シンボルと重なった場合、トリムした水平・垂直線を返却する
                var trimSeg = TrimSegmentByCircuitSymbol(tran, db, cs, symbol, seg, isSmall, isWatari);
                // isSmall, taken from the page's number order, is what becomes fromToOrder for the
                // two-point trim. Only a null result is skipped; an empty list is still logged
                // with Count=0 and adds nothing.
                if (trimSeg != null)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("セグメントトリム実行 : IsHorizontal={0}, Count={1}, Segment={2}, Symbol={3}", seg.IsHorizontal(), trimSeg.Count(), seg.Handle, symbol.Handle);
                    ret.AddRange(trimSeg);
                }
            }

            // 並び替えて返却
            ret.Sort((Segment src, Segment dst) => { return numberOrder.CompareOrder(src, dst, null); });

            // The list was sorted just above by numberOrder.CompareOrder, so pieces from different
            // segments come back in page number order rather than selection order.
            return ret;
        }

        /// <summary>
        /// 指定したシンボルの指定した位置にあるセグメントを取得します。
        /// </summary>
        /// <param name="tran">カレントトランザクション</param>
        /// <param name="db">カレントデータベース</param>
        /// <param name="pageId">カレントページID</param>
        /// <param name="symbol">シンボル</param>
        /// <param name="areaLenth">判定対象とする範囲</param>
        /// <param name="modifiedSegments">トリム処理などにより更新されたセグメントを指定スル場合は指定する。指定するとそれらを含む状態でdictSegmentを再検索する</param>
        /// <returns> キー：　セグメント　バリュー：　from接続点と接続していればtrueそれ以外はfalesのリスト</returns>
        public IEnumerable<KeyValuePair<Segment, bool>> GetConnectionSegment(Transaction tran, Database db, long pageId, CircuitSymbol symbol, double areaLenth, List<Segment> modifiedSegments = null)
        {
            // シンボルの接続範囲に重なるセグメントを取得する
            var symbolBbox = symbol.GetConnectBound(1.0);
            // As an iterator method, none of this, including the selection, runs until the caller
            // enumerates, and each enumeration repeats it. The bound above uses a fixed 1.0
            // buffer, not _symbolBboxBuffer.
            var pageObjFactory = new PageObjectFactory(tran, db, pageId);

            // The window is the bound expanded by areaLenth on all four sides, and the symbol's
            // own handle is removed from the result.
            var segmentIds = GetCrossPointSymbol(symbolBbox.MinPoint, symbolBbox.MaxPoint, symbol.Handle, areaLenth);
            var arySegment = new List<Segment>();
            foreach (var id in segmentIds)
            {
                // Only wire elements that are Segment instances are kept.
                var tmpSegment = pageObjFactory.GetWireElement(id) as Segment;
                if (tmpSegment is not null)
                {
                    arySegment.Add(tmpSegment);
                }
            }

            // When the window finds no segments nothing is yielded, and modifiedSegments is not
            // consulted either.
            if (arySegment.Any())
            {
                // 返却済みのセグメントを管理する
                var returnSegment = new HashSet<Segment>();

                // Connection points are processed in GetAllConnectionPoint order. For each one,
                // segments whose From lies within 1.0 of it are reported with true, and those
                // whose To lies within 1.0 with false.
                foreach (var pt in symbol.GetAllConnectionPoint())
                {
                    var aryFrom = arySegment.FindAll(seg => seg.GetFromPoint().IsEqualPoint3d(pt, 1.0));
                    var aryTo = arySegment.FindAll(seg => seg.GetToPoint().IsEqualPoint3d(pt, 1.0));

                    // 引数で指定されたモデル空間上のセグメントリストに存在しないセグメントを内部で生成したリストから追加する
                    //（モデル空間に更新が反映されていないことに対応しています（トリム処理など））
                    if (modifiedSegments is not null && modifiedSegments.Any())
                    {
                        // modifiedSegments are matched by the same 1.0 rule and appended after the
                        // selected ones, so pieces from a trim that the drawing may not reflect
                        // yet are still reported.
                        List<Segment> aryFromAdd = modifiedSegments.FindAll(seg => seg.GetFromPoint().IsEqualPoint3d(pt, 1.0));
                        List<Segment> aryToAdd = modifiedSegments.FindAll(seg => seg.GetToPoint().IsEqualPoint3d(pt, 1.0));
                        aryFrom.AddRange(aryFromAdd);
                        aryTo.AddRange(aryToAdd);
                    }

                    // 未返却のセグメントのみ返す
                    foreach (var segment in aryFrom)
                    {
                        // returnSegment makes each segment appear once. A segment touching two
                        // points, or matching at both ends, is reported only with its first match,
                        // and From matches come before To matches for the same point.
                        if (!returnSegment.Contains(segment))
                        {
                            returnSegment.Add(segment);
                            yield return new KeyValuePair<Segment, bool>(segment, true);
                        }
                    }

                    foreach (var segment in aryTo)
                    {
                        if (!returnSegment.Contains(segment))
                        {
                            returnSegment.Add(segment);
                            yield return new KeyValuePair<Segment, bool>(segment, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定したセグメントの始終点の指定した位置にあるセグメントを取得します。
        /// </summary>
        /// <param name="tran">カレントトランザクション</param>
        /// <param name="db">カレントデータベース</param>
        /// <param name="pageId">カレントページID</param>
        /// <param name="areaLenth">判定対象とする範囲</param>
        /// <param name="segment">対象のセグメント</param>
        /// <param name="isFrom">nullなら始終点を探す、trueならfrom。falseならto</param>
        /// <returns> キー：　セグメント　バリュー：　始終点のどちらと接続しているか、始点ならture・終点ならfalesのリスト</returns>
        public IEnumerable<KeyValuePair<Segment, bool>> GetConnectionSegment(Transaction tran, Database db, long pageId,
            Segment segment, bool? isFrom, double areaLenth)
        {
            var pageObjFactory = new PageObjectFactory(tran, db, pageId);

            // 比較条件を作る
            var ptLst = new List<Point3d>();
            // With isFrom null both ends of segment are probe points; true uses only its From
            // point and false only its To point.
            if (isFrom is null)
            {
                ptLst.Add(segment.GetFromPoint());
                ptLst.Add(segment.GetToPoint());
            }
            else if (isFrom == true)
            {
                ptLst.Add(segment.GetFromPoint());
            }
            else if (isFrom == false)
            {
                ptLst.Add(segment.GetToPoint());
            }
            // Built eagerly and returned as a list, unlike the symbol overload, which yields
            // lazily.
            var returnSegment = new List<KeyValuePair<Segment, bool>>();

            // This searches every segment given by EVNETOPageObjectManager.Current, not a crossing
            // window. Unlike the other overload, areaLenth here is the point matching tolerance.
            foreach (var id in EVNETOPageObjectManager.Current.GetSegments(true))
            {
                if (pageObjFactory.GetWireElement(id) is not Segment seg) { continue; }
                // The segment itself is excluded by handle.
                if (seg.Handle == segment.Handle) { continue; }

                // A candidate whose From matches any probe point is reported with true; otherwise
                // a To match gives false. A candidate touching at both ends appears once, as true.
                if (ptLst.Any(p => (p.IsEqualPoint3d(seg.GetFromPoint(), areaLenth))))
                {
                    returnSegment.Add(new KeyValuePair<Segment, bool>(seg, true));
                }
                else if (ptLst.Any(p => (p.IsEqualPoint3d(seg.GetToPoint(), areaLenth))))
                {
                    returnSegment.Add(new KeyValuePair<Segment, bool>(seg, false));
                }
            }

            return returnSegment;
        }

        /// <summary>
        /// 区画内に重なっているシンボルのIDを取得します。IDに指定されたhandleは除いて返します。
        /// </summary>
        /// <param name="ptMin">区画の最小点</param>
        /// <param name="ptMax">区画の最大点</param>
        /// <param name="handle">除外するシンボルのhandle</param>
        /// <param name="rectLength">最小点、最大点の四辺を拡張する長さ。交差している場合と見なされます</param>
        /// <returns>区画内に重なっているシンボルのID</returns>
        public IEnumerable<ObjectId> GetCrossPointSymbol(Point3d ptMin, Point3d ptMax, string handle, double rectLength)
        {
            // The selection runs on the active document's editor with the shared filter, not on an
            // editor passed in.
            var editor = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            var ptStart = ptMin;
            var ptEnd = ptMax;
            // Example: ptMin (10,10), ptMax (20,15) and rectLength 2 give a window from (8,8) to
            // (22,17).
            ptStart -= new Vector3d(rectLength, rectLength, 0);
            ptEnd += new Vector3d(rectLength, rectLength, 0);
            var selected = editor.SelectCrossingWindow(ptStart, ptEnd, _selectionFilter);
            // Any non-OK status, including an empty pick, yields an empty sequence rather than
            // null.
            if (selected.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
            {
                var symbolIds = selected.Value.GetObjectIds().ToList();
                // Exclusion compares each handle's string form with handle, and every id with that
                // handle is removed.
                symbolIds.RemoveAll(id => id.Handle.ToString() == handle);
                return symbolIds;
            }
            else
            {
                return Enumerable.Empty<ObjectId>();
            }
        }

        /// <summary>
        /// 区画内に重なっているシンボルのIDを取得します。
        /// </summary>
        /// <param name="pt">区画の最小点かつ最大点</param>
        /// <param name="handle">除外するシンボルのhandle</param>
        /// <param name="rectLength">最小点、最大点の四辺を拡張する長さ。交差している場合と見なされます</param>
        /// <returns>区画内に重なっているシンボルのID</returns>
        public IEnumerable<ObjectId> GetCrossPointSymbol(Point3d pt, string handle, double rectLength)
        {
            // The point serves as both corners, so the window is a square of side 2*rectLength
            // centred on pt.
            var ptStart = pt;
            var ptEnd = pt;
            return GetCrossPointSymbol(ptStart, ptEnd, handle, rectLength);
        }

        /// <summary>
        /// 指定されたシンボルの接続点から回路シンボルファイルに定められた区画内にあるセグメントのオフセット分を調整し、回路シンボルの位置を調整します
        /// </summary>
        /// <param name="tran">回路シンボルの存在しているドローイングを開いているトランザクション</param>
        /// <param name="db">回路シンボルの存在しているドローイングのデータベース</param>
        /// <param name="pageId">この回路シンボルの存在しているドローイングのページID</param>
        /// <param name="editor">回路シンボルの存在しているドローイングのエディタ</param>
        /// <param name="symbol">対象の回路シンボル</param>
        public bool AdjustCircuitSymbolPosition(Transaction tran, Database db, long pageId, Editor editor, CircuitSymbol symbol)
        {
            // Returns false and leaves the symbol in place when no offset is found. A zero vector
            // still counts, so Move is called with it and true is returned.
            var offset = InternalAdjustCircuitSymbolPosition(tran, db, pageId, editor, symbol);
            if (offset is null) { return false; }
            symbol.Move(tran, db, offset.Value);
            return true;
        }

        /// <summary>
        /// 指定されたシンボルの接続点から回路シンボルファイルに定められた区画内にあるセグメントのオフセット分を調整し、回路シンボルの位置を調整します
        /// </summary>
        /// <param name="tran">回路シンボルの存在しているドローイングを開いているトランザクション</param>
        /// <param name="db">回路シンボルの存在しているドローイングのデータベース</param>
        /// <param name="pageId">この回路シンボルの存在しているドローイングのページID</param>
        /// <param name="editor">回路シンボルの存在しているドローイングのエディタ</param>
        /// <param name="symbol">対象の回路シンボル</param>
        public Vector3d? InternalAdjustCircuitSymbolPosition(Transaction tran, Database db, long pageId, Editor editor, CircuitSymbol symbol)
        {
            // Only computes the shift; nothing is moved here.
            SystemManager.Instance.LOGGER.Info("回路シンボル - セグメントとの位置関係調整");

            // シンボル周囲の空間を範囲指定＆該当物をフィルタする
            var symbolBbox = symbol.GetConnectBound(_symbolBboxBuffer);
            // The window is the symbol's bound widened by _symbolBboxBuffer, so only segments
            // within that margin can drive the shift.
            var selected = editor.SelectCrossingWindow(symbolBbox.MinPoint, symbolBbox.MaxPoint, _selectionFilter);
            if (selected.Status != Itjp.Ijcad.EditorInput.PromptStatus.OK || selected.Value.Count <= 0)
            {
                SystemManager.Instance.LOGGER.Debug("End null:EditステータスOKでない、又は、resultの個数がゼロである");
                return null;
            }

            // シンボル周囲の空間のセグメント情報を割り出し、水平・垂直線のみ返す
            var offsetVector = SearchDestinationSegment(tran, db, pageId, symbol, selected.Value.GetObjectIds());
            if (offsetVector is null)
            {
                SystemManager.Instance.LOGGER.Debug("End null:移動はしない");
                return null;
            }

            return offsetVector;
        }

        /// <summary>
        /// 指定されたシンボルの接続点から回路シンボルファイルに定められた区画内にあるセグメントのトリムを行います
        /// </summary>
        /// <param name="tran">回路シンボルの存在しているドローイングを開いているトランザクション</param>
        /// <param name="db">回路シンボルの存在しているドローイングのデータベース</param>
        /// <param name="pageId">この回路シンボルの存在しているドローイングのページID</param>
        /// <param name="editor">回路シンボルの存在しているドローイングのエディタ</param>
        /// <param name="numberOrder">番号順</param>
        /// <param name="symbol">対象の回路シンボル</param>
        /// <param name="isWatari">対象の回路シンボルがワタリシンボルの場合true</param>
        public IList<Segment> TrimSegmentsByCircuitSymbol(Transaction tran, Database db, long pageId, Editor editor, OrderInPage numberOrder, CircuitSymbol symbol, bool isWatari = false)
        {
            // Null from this method means no symbol or no selection; an empty list means objects
            // were found but none were trimmed.
            if (symbol == null) { return null; }

            // シンボル周囲の空間を範囲指定＆該当物をフィルタする
            var symbolBbox = symbol.GetConnectBound(_symbolBboxBuffer);
            var selected = editor.SelectCrossingWindow(symbolBbox.MinPoint, symbolBbox.MaxPoint, _selectionFilter);
            if (selected.Status != Itjp.Ijcad.EditorInput.PromptStatus.OK || selected.Value.Count <= 0)
            {
                SystemManager.Instance.LOGGER.Debug("End null:EditステータスOKでない、又は、resultの個数がゼロである");
                return null;
            }

            // シンボル接続点がシンボル周囲のセグメントと交差している場合にトリム分割する
            var segments = TrimIntersectsSegment(tran, db, editor.CurrentUserCoordinateSystem, pageId, numberOrder, symbol, selected.Value.GetObjectIds(), isWatari);
            // segments is never null here because TrimIntersectsSegment always returns a list. The
            // editor's user coordinate system is what was passed above as cs for the two-point
            // trim.
            SystemManager.Instance.LOGGER.InfoFormat("End 交差セグメント数={0}", segments.Count);
            return segments;
        }

        /// <summary>
        /// 線とか記号とかあったらくっつける。くっつけられないのはnullを返す
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="editor">移動したいドローイングのエディタ</param>
        /// <param name="pageId">移動したいドローイングのページID</param>
        /// <param name="pos">近くに居たい座標</param>
        /// <param name="tolerance">スナップ対象とする距離</param>
        /// <returns>新しい位置</returns>
        public Point3d? SnapToNeighborSymbol(Transaction tran, Database db, Editor editor, long pageId, Point3d pos, double tolerance)
        {
            // The window is a square of ±tolerance around pos at Z=0.
            var ptStart = new Point3d(pos.X - tolerance, pos.Y - tolerance, 0);
            var ptEnd = new Point3d(pos.X + tolerance, pos.Y + tolerance, 0);
            var selected = editor.SelectCrossingWindow(ptStart, ptEnd, _selectionFilter);
            if (selected.Status != Itjp.Ijcad.EditorInput.PromptStatus.OK || selected.Value.Count <= 0)
            {
                SystemManager.Instance.LOGGER.Debug("選択ポイント付近にセグメント／シンボル無し");
                return null;
            }

            var pageObjFactory = new PageObjectFactory(tran, db, pageId);

            Point3d? minPos = null;
            // The first candidate is accepted whatever its distance, and later ones only if they
            // are strictly closer. Because the window is square, a candidate near a corner can lie
            // up to tolerance*√2 from pos.
            var minDistance = tolerance;
            foreach (var objId in selected.Value.GetObjectIds())
            {
                Point3d? neighborPos = null;

                // セグメント
                var seg = pageObjFactory.GetSymbol<Segment>(objId);
                if (seg is not null)
                {
					// For a segment, the candidate is the closest point on it, not extended past
					// its ends.
					neighborPos = seg.GetClosestPointTo(pos, false);
				}
				else
				{
					// 回路記号
                    if (pageObjFactory.GetPageSymbol(objId) is CircuitSymbol circuit)
                    {
                        // For a circuit symbol, the candidate is its nearest connection point
                        // within tolerance. Objects of other types give no candidate.
                        neighborPos = circuit.GetNearestConnectionPoint(pos, tolerance);
					}
				}

                if (neighborPos is not null)
                {
					var distance = pos.DistanceTo(neighborPos.Value);
					if (minPos is null || distance < minDistance)
					{
						minPos = neighborPos;
						minDistance = distance;
					}
				}
			}

            // Null when nothing in the window produced a candidate.
            if (minPos is not null)
            {
                SystemManager.Instance.LOGGER.InfoFormat("セグメント／接続ポイント上に位置を移動 : pos={0}", minPos.Value);
                return minPos.Value;
            }
            SystemManager.Instance.LOGGER.Info("選択ポイント付近に接続ポイント無し");
            return null;
        }

        /// <summary>
        /// 指定したリストに存在するオブジェクトに対して関数を適用して、以下の3つを返します
        /// ・重複判定func(src, target) == true のリストにあるオブジェクトのうち同一判定func(src, target) == true のなかで最小のオブジェクト
        /// ・重複判定func(src, target) == true のリストにあるオブジェクトから上記を除いたオブジェクトリスト
        /// ・上記の最小オブジェクトのリスト
        /// </summary>
        /// <param name="source">チェック対象のリスト</param>
        /// <param name="deletes">除外するオブジェクト</param>
        /// <param name="targets">適用後のリスト</param>
        /// <param name="duplicate">重複判定および比較のための条件関数</param>
        public static void GetDuplicateSegment<T>(List<T> source, ref List<T> deletes, ref List<T> targets,
            Func<T, T, Boolean> duplicate)
        {
            // deleteHash tracks objects already removed so they are neither compared again nor
            // removed twice.
            var deleteHash = new HashSet<T>();
            // source is appended to targets, so targets and deletes must be non-null, and any
            // earlier contents stay. Remove below takes out the first equal element, which may be
            // one of those earlier entries.
            targets.AddRange(source);

            var count = source.Count;
            // The last element is never an outer target but is still compared as src. With 0 or 1
            // elements nothing is removed, and targets just receives source.
            for (var trgIdx = 0; trgIdx < count - 1; trgIdx++)
            {
                var target = source[trgIdx];
                if (deleteHash.Contains(target))
                {
                    continue;
                }

                // The inner loop starts at the target's own index; the Equals check skips the
                // target and any copies equal to it.
                for (var srcIdx = trgIdx; srcIdx < count; srcIdx++)
                {
                    var src = source[srcIdx];
                    if (target.Equals(src)) { continue; }

                    if (deleteHash.Contains(src))
                    {
                        continue;
                    }
                    // If duplicate(target, src) holds, src is removed and the target stays;
                    // otherwise, if duplicate(src, target) holds, the target is removed. After the
                    // target is removed the loop continues and can still remove later src items.
                    // Example: source [A,B] with duplicate(A,B) false and duplicate(B,A) true puts
                    // A in deletes, and targets ends with B.
                    if (duplicate.Invoke(target, src))
                    {
                        if (!deleteHash.Contains(src))
                        {
                            deleteHash.Add(src);
                            deletes.Add(src);
                            targets.Remove(src);
                        }
                    }
                    else if (duplicate.Invoke(src, target) && !deleteHash.Contains(target))
                    {
                        deleteHash.Add(target);
                        deletes.Add(target);
                        targets.Remove(target);
                    }
                }
            }
        }
    }
}
