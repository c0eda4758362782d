/*
 * Computes the order in which the main segment and the sub segments of a first bundle receive wire
 * numbers or terminal addresses, by sorting them on their start offsets along X or Y.
 * CalcSegmentBundleOrder must run before GetOrderedIndex, which maps a position in that order to a
 * segment index: 0 is the main segment and i + 1 is sub segment i.
 */
using System.Collections.Generic;
using System.Linq;

using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// 複数セグメントの配置における線番や端子アドレスの反映順序を決めるクラス
    /// </summary>
    internal class SegmentEndPointOrderer
    {
        /// <summary>
        /// Pairs of (coordinate offset, segment index); the main segment always has offset 0 and
        /// index 0.
        /// </summary>
        private List<(double, int)> _order;
        public SegmentEndPointOrderer()
        {
            _order = new List<(double, int)>();
        }

        /// <summary>
        ///   値の小さい順に取り出す ComparisonTを作る
        /// (min,mainSegment) -> (minOffset1, seg1) -> ... -> (minOffsetN, segN)
        /// (max,subSegment)
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        /// <returns>return value</returns>
        private int orderBy((double, int) a, (double, int) b)
        {
            // Ascending by offset; equal offsets fall back to ascending segment index.
            if (a.Item1 < b.Item1)
            {
                return -1;
            }
            else if (a.Item1 > b.Item1)
            {
                return 1;
            }
            return a.Item2 - b.Item2;
        }

        private int orderByDescending((double, int) a, (double, int) b)
        {
            // Descending by offset, but ties still go by ascending index, so the main segment
            // comes before a sub segment with offset 0.
            if (a.Item1 < b.Item1)
            {
                return 1;
            }
            else if (a.Item1 > b.Item1)
            {
                return -1;
            }
            return a.Item2 - b.Item2;
        }

        public void CalcSegmentBundleOrder(SegmentBundle firstSegBundle)
        {
            _order.Clear();

            // Without start offsets the list stays empty, and GetOrderedIndex returns each index
            // unchanged.
            if (firstSegBundle.SubSegFromPointOffset is null)
            {
                return;
            }

            // 線番付の方向けの順位付け
            if (firstSegBundle.StartFlg == MultiSegmentsStartFlg.Horizontal)
            {
                // X 座標

                // 先頭はメインセグメント
                _order.Add((0, 0));

                // A Horizontal StartFlg sorts on X offsets; any other value, including null, takes
                // the Y branch.
                for (int i = 0; i < firstSegBundle.SubSegFromPointOffset.Count(); i++)
                {
                    _order.Add((firstSegBundle.SubSegFromPointOffset[i].X, i + 1));
                }

                // A main segment running toward +X sorts the largest X first, otherwise the
                // smallest first. Example: main from x 0 to 10 with X offsets -5 and 5 gives
                // (0,0),(-5,1),(5,2), sorted to (5,2),(0,0),(-5,1), so positions 0, 1 and 2 map to
                // sub segment 1, the main segment and sub segment 0.
                if (firstSegBundle.MainSegFromPoint.X < firstSegBundle.MainSegToPoint.X)
                {
                    _order.Sort(orderByDescending);
                }
                else
                {
                    _order.Sort(orderBy);
                }
            }
            else
            {
                // Y 座標

                // 先頭はメインセグメント
                _order.Add((0, 0));

                for (int i = 0; i < firstSegBundle.SubSegFromPointOffset.Count(); i++)
                {
                    _order.Add((firstSegBundle.SubSegFromPointOffset[i].Y, i + 1));
                }

                // Same rule along Y: a main segment running toward +Y puts the largest Y offset
                // first.
                if (firstSegBundle.MainSegFromPoint.Y < firstSegBundle.MainSegToPoint.Y)
                {
                    _order.Sort(orderByDescending);
                }
                else
                {
                    _order.Sort(orderBy);
                }
            }
        }

        public int GetOrderedIndex(int index)
        {
            // Positions past the end of the list are returned unchanged.
            if (_order == null || index >= _order.Count())
            {
                return index;
            }

            return _order[index].Item2;
        }
    }
}
