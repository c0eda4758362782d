/*
 * Provides static helpers for the detection code. Two tests check whether a line is vertical or
 * horizontal by comparing a single coordinate of its end points. A converter keeps only Line
 * segments with nonzero 2D length. A comparison sorts detection results by station distance.
 */
using System;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Segment;

namespace GARTEBEX.UI.Commands
{
    public static partial class AutoDetectionUtil
    {
        /// <summary>
        /// 線形は垂直か？
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsVertical(Point3D startPt, Point3D endPt)
        {
            // Both points keep only their X value, so IsDuplicate compares X alone; for example,
            // (5, 0) and (5, 10) both become (5, 0) and count as vertical.
            Point3D start2D = new Point3D(startPt.X, 0);
            Point3D end2D = new Point3D(endPt.X, 0);

            return Point3D.IsDuplicate(ref start2D, ref end2D);
        }

        /// <summary>
        /// 線形は水平か？
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsHorizontal(Point3D startPt, Point3D endPt)
        {
            // Here only Y is kept, so (0, 3) and (8, 3) both become (0, 3) and count as
            // horizontal.
            Point3D start2D = new Point3D(0, startPt.Y);
            Point3D end2D = new Point3D(0, endPt.Y);

            return Point3D.IsDuplicate(ref start2D, ref end2D);
        }

        /// <summary>
        /// Segmentをﾗｲﾝｵﾌﾞｼﾞｪｸﾄに変換する
        /// </summary>
        public static Line ConvertSegmentToLine(Segment segment)
        {
            // ﾗｲﾝｵﾌﾞｼﾞｪｸﾄ
            if (segment.Type == SegmentType.Line)
            {
                // Anything other than a Line, or a Line with zero 2D length, gives null, so
                // callers must check the result; a null segment throws at segment.Type.
                Line line = segment as Line;
                if (!line.IsZeroLength2D())
                {
                    return line;
                }
            }

            return null;
        }

        /// <summary>
        /// Station小さい順で比較
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        public static int CompareByStation(AutoDetectionResultData data1, AutoDetectionResultData data2)
        {
            // 両方をNULLなら2つは等しい
            if ((data1 == null) && (data2 == null))
            {
                // The resulting ascending order puts results with a valid distance first, then
                // results whose distance is NaN, then null entries. For example, distances 30,
                // NaN, 10 and a null entry sort as 10, 30, NaN, null.
                return 0;
            }

            // data2がNULLならdata1が小さい
            if (data2 == null)
            {
                return -1;
            }

            // data1がNULLならdata2が小さい
            if (data1 == null)
            {
                return 1;
            }


            // 両方NaNなら2つは等しい
            if ((double.IsNaN(data1.StationDistance)) && (double.IsNaN(data2.StationDistance)))
            {
                return 0;
            }

            // data2.StationがNaNならdata1が小さい
            if (double.IsNaN(data2.StationDistance))
            {
                return -1;
            }

            // data1.StationがNaNならdata2が小さい
            if (double.IsNaN(data1.StationDistance))
            {
                return 1;
            }

            // Only results with real distances reach this line, so double.CompareTo gives plain
            // numeric order.
            return data1.StationDistance.CompareTo(data2.StationDistance);
        }
    }
}
