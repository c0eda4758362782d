/*
 * Holds one traced chain of pixel points in a linked list that grows at one end. Before Reverse,
 * new points go to the back and LastPoint and GetPointFromLast read from the back. After Reverse,
 * both happen at the front, so the stored order always runs from one geometric end to the other.
 * BaseX and BaseY are offsets DwgExporter adds to every point, and IsClosed is set only through
 * Close.
 */
using System.Collections.Generic;
using OpenCvSharp;

namespace Raster2Vector
{
    /// <summary>
    /// 折れ線を格納したもの
    /// </summary>
    public class RasterPolyline
    {
        /// <summary>
        /// 折れ線を構成する点座標のリスト
        /// </summary>
        private LinkedList<OpenCvSharp.Point> _points;
        /// <summary>
        /// 追加順を反転しているか
        /// </summary>
        private bool _isReversing;

        public int BaseX { get; private set; }
        public int BaseY { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RasterPolyline()
        {
            _points = new LinkedList<OpenCvSharp.Point>();
            _isReversing = false;
            BaseX = 0;
            BaseY = 0;
        }

        public LinkedList<OpenCvSharp.Point> Points { get { return _points; } }

        public int PointCount { get { return _points.Count; } }

        /// <summary>
        /// Throws IndexOutOfRangeException on an empty chain, since GetPointAt finds no node.
        /// </summary>
        public OpenCvSharp.Point LastPoint
        {
            get
            {
                // 反転していない場合は末尾から取得する
                if (!_isReversing)
                {
                    return GetPointAt(-1);
                }
                return GetPointAt(0);
            }
        }

        public void SetBasePoint(int baseX, int baseY)
        {
            BaseX = baseX;
            BaseY = baseY;
        }

        /// <summary>
        /// 閉じた折れ線か
        /// </summary>
        public bool IsClosed { get; private set; }

        /// <summary>
        /// 末尾座標を起点に遡った位置にある座標メンバを取得する
        /// </summary>
        /// <param name="i">開始位置の末尾からのインデックス</param>
        /// <returns></returns>
        public OpenCvSharp.Point GetPointFromLast(int i)
        {
            // i counts back from the growing end: 0 is LastPoint and 1 is the point before it.
            // Example: chain A,B,C not reversed, GetPointFromLast(1) maps to GetPointAt(-2) and
            // returns B; after Reverse, index i is read from the front.
            if (_isReversing)
            {
                return GetPointAt(i);
            }
            return GetPointAt(-i - 1);
        }

        /// <summary>
        /// i番目のPointを取得する
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private OpenCvSharp.Point GetPointAt(int i)
        {
            // A non-negative i counts from the first node (0 = first) and a negative i from the
            // last (−1 = last). A list that is too short throws IndexOutOfRangeException, e.g. i =
            // 3 on a two-point chain.
            if (i >= 0)
            {
                var node = _points.First;
                for (int n = 0; (n < i && node != null); n += 1, node = node.Next) { }
                if (node == null)
                {
                    throw new System.IndexOutOfRangeException($"index out of range: {i}");
                }
                return node.Value;
            }
            else
            {
                var node = _points.Last;
                for (int n = 0; (n < (-i - 1) && node != null); n += 1, node = node.Previous) { }
                if (node == null)
                {
                    throw new System.IndexOutOfRangeException($"index out of range: {i}");
                }
                return node.Value;
            }
        }

        /// <summary>
        /// 座標リストの向きを逆順にする
        /// </summary>
        public void Reverse()
        {
            // The flag only ever becomes true, so a second call changes nothing, and the stored
            // points are not reordered.
            _isReversing = true;
        }

        /// <summary>
        /// 座標を追加する
        /// </summary>
        /// <param name="p"></param>
        public void AddPoint(OpenCvSharp.Point p)
        {
            // Prepending after Reverse keeps the list in end-to-end order: a seed S grown to
            // S,A,B, then reversed and given C, becomes C,S,A,B.
            if (_isReversing)
            {
                _points.AddFirst(p);
            } 
            else
            {
                _points.AddLast(p);
            }
        }

        public void Close()
        {
            // Only the flag is set; the exporter applies it to chains of at least three points.
            IsClosed = true;
        }
    }
}
