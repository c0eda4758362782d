/*
 * Describes one placement of several parallel segments: a main segment given by its from and to
 * points, plus NumSegments - 1 sub segments whose end points are derived from the main points.
 * Each sub segment is placed one more vertical and horizontal interval step away, plus an optional
 * per-sub-segment offset. A bundle built from a previous one starts its main segment at the
 * previous main end point and keeps the count and intervals, so chained placements form a linked
 * list through Previous. Orientation tests on the main segment angle decide which interval is
 * zeroed and which one ToggleInterval negates, and the handles of the placed segments are stored
 * by index.
 */
using System;
using EVNETO.Common.Utility;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// 複数セグメント配置を構成するバンドル情報を持ったクラスです。
    /// </summary>
    public class SegmentBundle
    {
        #region フィールド

        /// <summary>
        /// Step applied to the Y coordinate of each successive sub segment; CalcVerticalInterval
        /// reports it as 0 while the main segment is vertical, and ToggleInterval may negate it.
        /// </summary>
        private decimal verticalInterval;

        /// <summary>
        /// Step applied to the X coordinate of each successive sub segment; CalcHorizontalInterval
        /// reports it as 0 while the main segment is horizontal.
        /// </summary>
        private decimal horizontalInterval;

        /// <summary>
        /// Handle of the placed main segment, read and written only through GetMainSegmentHandle
        /// and SetMainSegmentHandle.
        /// </summary>
        private string mainSegmentHandle;

        /// <summary>
        /// One slot per sub segment, so its length is NumSegments - 1; slots stay null until
        /// SetSubSegmentHandle fills them.
        /// </summary>
        private string[] subSegmentHandles;
        #endregion

        #region プロパティ

        /// <summary>
        /// このセグメント配置の基になったセグメント配置
        ///   <c>null</c> の場合、このセグメント配置が先行点セグメントを配置しました。
        /// </summary>
        public SegmentBundle Previous { get; set; }

        /// <summary>
        ///   このセグメント配置が先行セグメントを持っているか。
        /// </summary>
        public bool HasPrevious => Previous != null;

        /// <summary>
        ///   起点角度を表すフラグ
        /// </summary>
        /// <remarks>
        /// 配置指示時のカーソル位置の挙動差異で使用しています。
        /// </remarks>
        public MultiSegmentsStartFlg? StartFlg { get; set; }

        /// <summary>
        /// True only for the first bundle of a chain (no Previous) with more than one segment whose
        /// StartFlg is Horizontal; both constructors leave StartFlg null, so the caller must set it
        /// afterwards.
        /// </summary>
        public bool IsForcedHorizontalAngle =>
            NumSegments > 1 && !HasPrevious && StartFlg == MultiSegmentsStartFlg.Horizontal;

        /// <summary>
        /// Same test as IsForcedHorizontalAngle, but for a StartFlg of Vertical.
        /// </summary>
        public bool IsForcedVerticalAngle =>
            NumSegments > 1 && !HasPrevious && StartFlg == MultiSegmentsStartFlg.Vertical;

        /// <summary>
        /// このセグメント配置が表すセグメントの数
        /// </summary>
        public int NumSegments { get; private set; }

        /// <summary>
        ///   親セグメントの起点座標
        /// </summary>
        public Point3d MainSegFromPoint { get; set; }

        /// <summary>
        ///   親セグメントの終端座標
        /// </summary>
        public Point3d MainSegToPoint { get; set; }

        /// <summary>
        /// 配置確定時の小セグメントの始点座標と基準点と差分
        /// </summary>
        public Vector3d[] SubSegFromPointOffset { get; set; }

        /// <summary>
        /// 配置確定時の小セグメントの終点座標と基準点と差分
        /// </summary>
        public Vector3d[] SubSegToPointOffset { get; set; }

        /// <summary>
        /// 始端が参照ポイント、終端が配線因子。<br/>
        /// true の場合はこの配置で導出した小セグメントは参照ポイントと配線因子上の点とを結ぶように導出する。<br/>
        /// false の場合は中継線因子上の端点を結ぶように導出する。
        /// </summary>
        /// <remarks>
        /// 現状は配線因子をつまみながらセグメントを配置する際にパラメータを設定する
        /// </remarks>
        public bool IsEndWithWire { get; set; }
        #endregion

        /// <summary>
        /// メインセグメントの配置情報から初めて作成する場合のコンストラクタです。
        /// </summary>
        /// <param name="numSegments">このセグメント配置に含まれるセグメントの数</param>
        /// <param name="verticalInterval">垂直距離配置係数</param>
        /// <param name="horizontalInterval">水平距離配置係数</param>
        public SegmentBundle(int numSegments, decimal verticalInterval, decimal horizontalInterval)
        {
            NumSegments = numSegments;

            // The array needs numSegments of at least 1; a value of 0 gives a length of -1 and the
            // array creation throws.
            subSegmentHandles = new string[NumSegments - 1];

            this.verticalInterval = verticalInterval;
            this.horizontalInterval = horizontalInterval;

            StartFlg = null;
        }

        /// <summary>
        ///   先行する設定情報を基に、セグメント追加コマンドを続けた場合に指す情報のコンストラクタです。
        /// </summary>
        /// <param name="previous">先行する設定情報</param>
        public SegmentBundle(SegmentBundle previous)
        {
            // The link is kept so that CalcAngleToPrevious, CalcSubSegmentToPoint and
            // ToggleInterval can look at the previous main segment.
            Previous = previous;

            NumSegments = previous.NumSegments;
            subSegmentHandles = new string[NumSegments - 1];

            // Intervals are copied from the previous bundle, including any sign flips that
            // ToggleInterval made there.
            horizontalInterval = previous.horizontalInterval;
            verticalInterval = previous.verticalInterval;

            // The new main segment begins where the previous one ended; MainSegToPoint stays
            // default until the caller sets it.
            MainSegFromPoint = previous.MainSegToPoint;
            StartFlg = null;
        }

        /// <summary>
        ///   このセグメントに対して垂直距離配置係数を計算し返却します。<br/>
        ///   このセグメントが垂直配置の場合は垂直距離配置係数の代わりに計算された値は常に <c>0</c> です。
        /// </summary>
        /// <returns>垂直距離配置係数</returns>
        public decimal CalcVerticalInterval() => IsVerticalAngle() ? 0 : verticalInterval;

        /// <summary>
        ///   このセグメントに対して水平距離配置係数を計算し返却します。<br/>
        ///   このセグメントが水平配置の場合は水平距離配置係数の代わりに計算された値は常に <c>0</c> です。
        /// </summary>
        /// <returns>水平距離配置係数</returns>
        public decimal CalcHorizontalInterval() => IsHorizontalAngle() ? 0 : horizontalInterval;

        /// <summary>
        ///   このセグメントが垂直配置のセグメントか判定します。
        /// </summary>
        /// <returns>垂直配置の場合 <c>true</c></returns>
        public bool IsVerticalAngle()
        {
            var angle = CalcAngle();

            // Vertical means an angle of π/2 or 3π/2 from CalcAngle; a diagonal main segment is
            // neither vertical nor horizontal and keeps both intervals.
            return MathUtility.IsEqualRealVector(angle, Math.PI / 2)
                || MathUtility.IsEqualRealVector(angle, Math.PI * 1.5);
        }

        /// <summary>
        ///   このセグメントが水平配置のセグメントか判定します。
        /// </summary>
        /// <returns>水平配置の場合 <c>true</c></returns>
        public bool IsHorizontalAngle()
        {
            var angle = CalcAngle();

            // An angle of 0 or π counts as horizontal, whichever way the main segment points along
            // X.
            return MathUtility.IsEqualRealVector(angle, 0)
                || MathUtility.IsEqualRealVector(angle, Math.PI);
        }

        /// <summary>
        ///   正方向の X 軸を基準に、このセグメント配置の角度を計算します。
        /// </summary>
        /// <returns>計算された角度</returns>
        public double CalcAngle() => (MainSegToPoint - MainSegFromPoint).GetAngleTo(Vector3d.XAxis, Vector3d.ZAxis);

        /// <summary>
        ///   このセグメント配置の作成の基になるセグメント配置に対する角度を返却します。
        /// </summary>
        /// <returns>計算された角度</returns>
        public double CalcAngleToPrevious()
        {
            if (Previous == null)
            {
                // A first bundle has no reference direction, so the relative angle is 0 and
                // callers treat it like a straight continuation.
                return 0;
            }

            var prevAngle = Previous.CalcAngle();

            // This is a plain difference of two absolute angles and is not normalised, so a
            // reversal can come out as π or -π; CalcSubSegmentFromPoint checks the absolute value
            // for that reason.
            return CalcAngle() - prevAngle;
        }

        /// <summary>
        ///   このセグメント配置に含まれるセグメント、インデックス指定で返却します。
        /// </summary>
        /// <param name="idx">セグメントを指す整数値のインデックス</param>
        /// <returns>セグメント</returns>
        public Point3d CalcSubSegmentFromPoint(int idx)
        {
            // The start point of sub segment idx is derived from the main start point; Z is copied
            // unchanged. Example: main (0,0) to (0,10) is vertical, with vertical interval 5,
            // horizontal interval 3, no Previous and no offsets; the vertical interval becomes 0,
            // so idx 0 starts at (3,0) and idx 1 at (6,0).
            var parentFromX = MainSegFromPoint.X;
            var parentFromY = MainSegFromPoint.Y;
            var parentFromZ = MainSegFromPoint.Z;
            // posIdx starts at 1, so the first sub segment sits one full interval away from the
            // main segment instead of on it.
            var posIdx = idx + 1;
            double horizontalInterval = 0;
            double verticalInterval = 0;

            var angle = CalcAngleToPrevious();
            // For a first bundle, or one that runs straight on from or back along the previous
            // main segment, the interval along the main direction is zeroed. After a turn both raw
            // intervals apply. The locals shadow the fields, hence this. in the else branch.
            if (!HasPrevious || MathUtility.IsEqualRealVector(angle, 0) || MathUtility.IsEqualRealVector(Math.Abs(angle), Math.PI))
            {
                verticalInterval = (double)CalcVerticalInterval();
                horizontalInterval = (double)CalcHorizontalInterval();
            }
            else
            {
                verticalInterval = (double)this.verticalInterval;
                horizontalInterval = (double)this.horizontalInterval;
            }

            double offsetX = 0;
            double offsetY = 0;
            // Offsets are optional; when they are set, the array must have an entry for idx or the
            // indexer throws.
            if (SubSegFromPointOffset is not null)
            {
                offsetX = SubSegFromPointOffset[idx].X;
                offsetY = SubSegFromPointOffset[idx].Y;
            }
            var childFromX = parentFromX + ((horizontalInterval * posIdx) + offsetX);
            parentFromY += ((verticalInterval * posIdx) + offsetY);

            return new Point3d(childFromX, parentFromY, parentFromZ);
        }

        /// <summary>
        ///   このセグメント配置に含まれるセグメント、インデックス指定で返却します。
        /// </summary>
        /// <param name="idx">セグメントを指す整数値のインデックス</param>
        /// <returns>セグメント</returns>
        public Point3d CalcSubSegmentToPoint(int idx)
        {

            // 自分のセグメントの終点から配置係数を使用して座標を導出します
            double parentToX = MainSegToPoint.X;
            // Same stepping as CalcSubSegmentFromPoint, but starting from the main end point and
            // always using the direction-zeroed intervals, whatever the turn to the previous
            // bundle.
            double parentToY = MainSegToPoint.Y;
            double parentToZ = MainSegToPoint.Z;
            var posIdx = idx + 1;

            double x = 0;
            double y = 0;
            // The recorded end offsets are applied only for a first bundle, or when this and the
            // previous main segment are both horizontal or both vertical; after a turn the end
            // points use the interval steps alone.
            if (Previous == null || (IsHorizontalAngle() && Previous.IsHorizontalAngle()) || (IsVerticalAngle() && Previous.IsVerticalAngle()))
            {
                if (SubSegToPointOffset is not null)
                {
                    x = SubSegToPointOffset[idx].X;
                    y = SubSegToPointOffset[idx].Y;
                }
            }
            double childToX = parentToX + ((double)(CalcHorizontalInterval() * posIdx) + x);
            parentToY += (double)(CalcVerticalInterval() * posIdx) + y;

            return new Point3d(childToX, parentToY, parentToZ);
        }

        public string GetMainSegmentHandle()
        {
            return mainSegmentHandle;
        }

        public void SetMainSegmentHandle(string val)
        {
            mainSegmentHandle = val;
        }

        /// <summary>
        /// i is the sub segment index from 0 to NumSegments - 2; any other value throws
        /// IndexOutOfRangeException, in the setter as well.
        /// </summary>
        public string GetSubSegmentHandle(int i)
        {
            return subSegmentHandles[i];
        }

        public void SetSubSegmentHandle(int i, string val)
        {
            subSegmentHandles[i] = val;
        }
        /// <summary>
        /// 垂直距離配置係数・水平距離配置係数を反転させます
        /// </summary>
        public void ToggleInterval()
        {
            // Without a previous bundle, the interval perpendicular to the main segment (the only
            // one the point calculations use) is negated, which moves the sub segments to the
            // other side. A diagonal main segment changes nothing.
            if (!HasPrevious)
            {
                if (IsVerticalAngle())
                {
                    // 垂直方向なら水平方向の考慮値を反転させます
                    horizontalInterval = -horizontalInterval;
                }
                else if (IsHorizontalAngle())
                {
                    // 水平方向なら垂直方向の考慮値を反転させます
                    verticalInterval = -verticalInterval;
                }
            }
            else
            {
                // In a chain, the choice follows the previous main segment instead: after a
                // vertical predecessor the vertical interval flips, after a horizontal one the
                // horizontal interval flips. Two calls with unchanged angles restore the original
                // signs.
                if (Previous.IsVerticalAngle())
                {
                    verticalInterval = -verticalInterval;
                }
                else if (Previous.IsHorizontalAngle())
                {
                    horizontalInterval = -horizontalInterval;
                }
            }
        }

        /// <summary>
        /// Previous is printed only as null or not null, so formatting does not walk the chain.
        /// </summary>
        public override string ToString() => $"NumSegment={NumSegments}, "
            + $"MainSegFromPoint={MainSegFromPoint}, "
            + $"MainSegToPoint={MainSegToPoint}, "
            + $"VerticalInterval={verticalInterval}, "
            + $"HorizontalInterval={horizontalInterval}, "
            + $"Previous={(Previous is null ? "null" : "not null")}";

    }

}
