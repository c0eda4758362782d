/*
 * Holds up to two connection points on one axis: First for a Left or Bottom point, Second for a
 * Right or Top point. SetVertical and SetHorizontal keep the outermost point by relative
 * coordinate; on a tie, the point added later replaces the earlier one. Other directions are
 * ignored. The remaining methods derive a count, a centre, a distance and the bounds from
 * whichever points are present, using each point's own axis.
 */
using System;


namespace EVNETO.PageObject
{
    /// <summary>
    /// 水平・垂直ペア
    /// </summary>
    public class ConnectionPointPair
    {
        /// <summary> 2つ揃っている場合の一方 </summary>
        public ConnectionPoint First { get; set; }
        /// <summary> 2つ揃っている場合の他方 </summary>
        public ConnectionPoint Second { get; set; }

        /// <summary>
        /// 垂直配置を指定する
        /// </summary>
        /// <param name="point">接続点</param>
        public void SetVertical(ConnectionPoint point)
        {
            // Only Top and Bottom are stored here; Left and Right points are ignored.
            switch (point.Direction)
            {
                case Direction.Top:
                    // A Top point replaces Second unless the current Second is strictly higher;
                    // e.g. Tops at Y 5 then 3 keep 5, and an equal Y takes the later point.
                    if (null == this.Second || !(this.Second.GetRelativePoint().Y > point.GetRelativePoint().Y))
                    {
                        this.Second = point;
                    }
                    break;
                case Direction.Bottom:
                    // Keeps the lowest Bottom point in First, with the same tie rule.
                    if (null == this.First || !(this.First.GetRelativePoint().Y < point.GetRelativePoint().Y))
                    {
                        this.First = point;
                    }
                    break;
            }
        }

        /// <summary>
        /// 水平配置を指定する
        /// </summary>
        /// <param name="point">接続点</param>
        public void SetHorizontal(ConnectionPoint point)
        {
            switch (point.Direction)
            {
                case Direction.Right:
                    // Keeps the rightmost Right point in Second.
                    if (null == this.Second || !(this.Second.GetRelativePoint().X > point.GetRelativePoint().X))
                    {
                        this.Second = point;
                    }
                    break;
                case Direction.Left:
                    // Keeps the leftmost Left point in First.
                    if (null == this.First || !(this.First.GetRelativePoint().X < point.GetRelativePoint().X))
                    {
                        this.First = point;
                    }
                    break;
            }
        }

        public bool IsEmpty()
        {
            return null == this.First && null == this.Second;
        }

        public void Clear()
        {
            this.First = null;
            this.Second = null;
        }

        public int GetCount()
        {
            // Always 0, 1 or 2.
            var count = 0;
            if (null != this.First) count++;
            if (null != this.Second) count++;
            return count;
        }

        public ConnectionPoint GetEither()
        {
            // First is preferred when both are set.
            return (null != this.First) ? this.First : this.Second;
        }

        /// <summary>
        /// 接続点座標（相対座標）から見たペアの水平中心を求める
        /// </summary>
        /// <returns>中心</returns>
        public double GetRelativeCenterX()
        {
            // An empty pair gives NaN; one point gives its own X; two points give the midpoint,
            // e.g. X -3 and 7 give 2.
            switch (this.GetCount())
            {
                case 0:             // これはありえないはずだけど
                    return double.NaN;
                case 1:             // ペアになっていない場合
                    return this.GetEither().GetRelativePoint().X;
                case 2:             // ペアになっている場合
                    return (this.First.GetRelativePoint().X + this.Second.GetRelativePoint().X) / 2.0;
                default:            // 3以上はならないはず
                    return double.NaN;
            }
        }

        /// <summary>
        /// 接続点座標（相対座標）から見たペアの垂直中心を求める
        /// </summary>
        /// <returns>中心</returns>
        public double GetRelativeCenterY()
        {
            // Same rule as the horizontal centre, applied to Y.
            switch (this.GetCount())
            {
                case 0:             // これはありえないはずだけど
                    return double.NaN;
                case 1:             // ペアになっていない場合
                    return this.GetEither().GetRelativePoint().Y;
                case 2:             // ペアになっている場合
                    return (this.First.GetRelativePoint().Y + this.Second.GetRelativePoint().Y) / 2.0;
                default:            // 3以上はならないはず
                    return double.NaN;
            }
        }

        /// <summary>
        /// 接続点座標（相対座標）から見たペアの距離を求める
        /// </summary>
        /// <returns>距離 ペアできていない場合は <0 を返す</returns>
        public double GetDistance()
        {
            // A negative result signals that fewer than two points are set.
            if (this.GetCount() < 2)
            {
                return -1.0;
            }

            // The axis is chosen from First's direction, so a horizontal First measures along X.
            return this.First.IsHorizontal() ?
                Math.Abs(this.Second.GetRelativePoint().X - this.First.GetRelativePoint().X) :
                Math.Abs(this.Second.GetRelativePoint().Y - this.First.GetRelativePoint().Y);
        }

        /// <summary>
        /// Second's coordinate on its own axis, or 0 when absent, which looks the same as a real
        /// coordinate of 0.
        /// </summary>
        public double GetMaxBounds()
        {
            if (null != this.Second)
            {
                return this.Second.IsHorizontal() ?
                    this.Second.GetRelativePoint().X :
                    this.Second.GetRelativePoint().Y;
            }

            return 0.0;
        }

        /// <summary>
        /// First's coordinate on its own axis, or 0 when absent.
        /// </summary>
        public double GetMinBounds()
        {
            if (null != this.First)
            {
                return this.First.IsHorizontal() ?
                    this.First.GetRelativePoint().X :
                    this.First.GetRelativePoint().Y;
            }

            return 0.0;
        }


        /// <summary>
        /// 図記号群接続点ペア情報を文字列化する。
        /// </summary>
        /// <returns>自己内容を示す文字列</returns>
        public override string ToString()
        {
            // Each point prints as its attribute key, and a missing point prints as an empty
            // string.
            return string.Format("ConnectionPointPair({0},{1})", this.First, this.Second);
        }
    }
}
