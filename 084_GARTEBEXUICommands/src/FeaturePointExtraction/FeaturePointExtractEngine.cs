/*
 * Splits the straight line from StartPoint to EndPoint into columns spaced by resolution and gives
 * each column its own feature extractor. SetPoint streams the cloud's points, moves and rotates
 * each one into a frame relative to the line, and passes it to the column its rotated Y falls
 * into. It then runs Analyse on every column and sets Analysed. GetExtractedPoint walks the
 * columns in order and picks one result per column from the extractors, dropping results that
 * break the running direction unless fillAreaFlag is set. PointToArc and LinearizePoint then
 * adjust or reduce such a list, and each phase reports progress on a 0 to 30 scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
    class FeaturePointExtractEngine
    {
        #region プロパティ
        public Point3D StartPoint { get; private set; }
        public Point3D EndPoint { get; private set; }
        /// <summary>
        /// Set only at the end of SetPoint, after every column has been analysed; until then
        /// GetExtractedPoint returns an empty list.
        /// </summary>
        public bool Analysed { get; private set; }
        public DetectionMethod Method { get; private set; }
        #endregion

        #region 定数
        private const double RotationAngle = 5 * Math.PI / 180;
        #endregion

        #region フィールド
        /// <summary>
        /// Number of columns along the line and the length of extractors; a rotated Y of column *
        /// resolution maps to that column.
        /// </summary>
        private int columnCount;
        private double resolution;
        /// <summary>
        /// Rotation about Z by the line's azimuth, applied after subtracting StartPoint; SetPoint
        /// reads the rotated Y as the position along the line.
        /// </summary>
        private Matrix4D rotation;
        private FeatureExtractor[] extractors;
        #endregion

        public FeaturePointExtractEngine(DetectionMethod method, double resolution, Point3D start, Point3D end)
        {
            this.StartPoint = start;
            this.EndPoint = end;
            Vector3D vector = end - start;
            // Truncates and adds one so both ends get a column; a 10.0 long line at resolution 0.5
            // gives 20 + 1 = 21 columns, indices 0 to 20.
            this.columnCount = (int)(vector.Length / resolution) + 1;
            rotation = new Matrix4D();
            rotation.UnitRotationZRad(vector.Azimuth);
            this.resolution = resolution;
            this.Method = method;

            // fe acts only as a prototype that builds the typed array and a fresh extractor for
            // each column; it is not stored.
            FeatureExtractor fe = CreateFeatureExtractor(method);
            extractors = fe.CreateArray(columnCount);

            for (int i = 0; i < columnCount; i++)
            {
                extractors[i] = fe.CreateNew();
            }
        }

        public bool SetPoint(IPointCloudDatabase database, Guid[] guids)
        {
            // Returns false without touching the progress bar or Analysed when no cloud ids are
            // given.
            if (guids == null || guids.Count() == 0) { return false; }
            long count = 0;
            long tol = 0;
            long onePercent = 0;
            // The total point count over all clouds, used only to scale progress in the first
            // phase.
            long allPoint = guids.Sum(x => database.Integration.GetPointCount(x));
            // The lambda captures count, tol and onePercent, so the values assigned just before
            // the loop below are the ones it sees.
            Action<PointInfo> action = info =>
            {
                count++;
                Point3D convertedPoint = new Point3D(info.Coordinates.X - StartPoint.X,
                                                     info.Coordinates.Y - StartPoint.Y,
                                                     info.Coordinates.Z - StartPoint.Z);

                convertedPoint = rotation.TransformPoint(convertedPoint);
                // Position along the line in column units; 3.7 means 3.7 resolutions past
                // StartPoint.
                double distanceFromStart = convertedPoint.Y / resolution;
                int column = (int)Math.Round(distanceFromStart);
                // Returning here also skips the vertical assignment, so a point whose rounded
                // column is out of range feeds neither list.
                if (column < 0 || column >= columnCount) { return; }
                //奥のほうの壁が断面にあたらないように細工
                double remainder = Math.Abs(distanceFromStart % 90);
                if (remainder < 10 || remainder > 80)
                {
                    extractors[column].AddCrossSectionPoint(info, convertedPoint);
                }
                // Vertical points use the truncated column while cross-section points use the
                // rounded one, so 3.7 goes to column 4 and column 3 respectively.
                column = (int)distanceFromStart;
                if (column >= 0 && column < columnCount)
                {
                    extractors[column].AddVerticalPoint(info, convertedPoint);
                }
                // Advances progress once per thirtieth of allPoint; when allPoint is below 30,
                // onePercent is 0, tol stays 0 and every point updates progress.
                if (count > tol)
                {
                    tol += onePercent;
                    CYRAREX_ProgressBar.SetProgress((int)(count * 30 / allPoint));
                }
            };

            #region 点群処理
            //0から30
            onePercent = allPoint / 30;
            tol = onePercent;
            count = 0;
            CYRAREX_ProgressBar.Description = StrongTypedStringTable.FeaturePointExtractEngine_Progress_GettingPoints;
            foreach (var guid in guids)
            {
                database.Integration.GetPointInfos(guid, action);
            }
            #endregion
            CYRAREX_ProgressBar.Description = StrongTypedStringTable.FeaturePointExtractEngine_Progress_SearchingPointFeatures;
            // Each extractor is analysed independently; progress restarts and climbs to 30 with
            // the column index.
            for (int i = 0; i < columnCount; i++)
            {
                extractors[i].Analyse();
                CYRAREX_ProgressBar.SetProgress((i + 1) * 30 / columnCount);
            }
            CYRAREX_ProgressBar.SetProgress(30);
            Analysed = true;
            CYRAREX_ProgressBar.Description = "";
            return true;
        }

        /// <summary>
        /// 特徴点を抽出する．
        /// </summary>
        /// <param name="fillAreaFlag">偽なら極端に記線から離れた地点を外す</param>
        /// <param name="ignoreDetectionFlag">真かつEdgeなら縦断方向の特徴点も加える</param>
        /// <param name="ignoreIndexSet">無視するインデックスの集合</param>
        /// <param name="sections">断面を返す．対応しているmethodなら</param>
        public List<IndexedPoint> GetExtractedPoint(int lineOffset, bool fillAreaFlag, bool ignoreDetectionFlag, IReadOnlyList<int> ignoreIndexSet, out List<CrossSectionFeature> sections)
        {
            sections = new List<CrossSectionFeature>();
            if (!Analysed) { return new List<IndexedPoint>(); }
            if (ignoreIndexSet == null) { ignoreIndexSet = new List<int>(); }
            List<IndexedPoint> list = new List<IndexedPoint>();
            // The vertical-feature option is kept only for Edge, whose extractors are
            // CrossSectionExtractor, which the cast further down relies on.
            ignoreDetectionFlag = ignoreDetectionFlag ? Method == DetectionMethod.Edge : false;
            // History of the last three chosen extractors, most recent in before[0]; it is shifted
            // before each column and passed to GetResult.
            FeatureExtractor[] before = new FeatureExtractor[3];
            Point3D[] section;
            TransformPoint nullablePoint;
            FeatureExtractor chooseExtractor = null;
            CYRAREX_ProgressBar.Description = StrongTypedStringTable.FeaturePointExtractEngine_Progress_GettingFeaturePoints;

            nullablePoint = extractors[0].GetResult(lineOffset, before, out section);
            // A missing result in column 0 ends the whole extraction with an empty list, even when
            // column 0 is in ignoreIndexSet.
            if (nullablePoint == null) { return new List<IndexedPoint>(); }
            // An ignored column 0 is still queried but not recorded, leaving chooseExtractor null
            // for the history.
            if (!ignoreIndexSet.Contains(0))
            {
                list.Add(new IndexedPoint(0, nullablePoint));
                chooseExtractor = extractors[0];
                if (section != null) { sections.Add(new CrossSectionFeature(0, section)); }
            }
            before[2] = before[1];
            before[1] = before[0];
            before[0] = chooseExtractor;

            for (int i = 1; i < columnCount; i++)
            {
                if (ignoreIndexSet.Contains(i)) { continue; }

                before[2] = before[1];
                before[1] = before[0];
                before[0] = chooseExtractor;
                nullablePoint = extractors[i].GetResult(lineOffset, before, out section);
                // A column without a result is skipped, but the history has already been shifted
                // for it.
                if (nullablePoint == null) { continue; }
                if (!fillAreaFlag && IsDeviated(list, nullablePoint.RPoint))
                {
                    // On a deviation the last accepted point and its section are dropped and the
                    // loop reruns the same column against the shortened list.
                    i--;
                    before[0] = before[2];
                    list.RemoveAt(list.Count - 1);
                    // Points with index -1 are vertical feature points, so the chosen extractor is
                    // taken from the last column entry.
                    chooseExtractor = extractors[list.Last(x => x.Index >= 0).Index];
                    before[1] = list.Count(x => x.Index >= 0) > 2 ? extractors[list.Count(x => x.Index >= 0) - 3] : null;
                    if (sections.Count > 0) { sections.RemoveAt(sections.Count - 1); }
                    continue;
                }
                // Vertical feature points between the previous column and this one are inserted
                // before this column's point, each with index -1.
                if (ignoreDetectionFlag && list.Count > 0)
                {
                    int index = list.Last().Index;
                    List<TransformPoint> points = ((CrossSectionExtractor)extractors[index]).GetVerticalFeaturePoint(lineOffset, extractors[i]);
                    list.AddRange(points.Select(x => new IndexedPoint(-1, x)));
                }
                list.Add(new IndexedPoint(i, nullablePoint));
                if (section != null) { sections.Add(new CrossSectionFeature(i, section)); }
                chooseExtractor = extractors[i];
                CYRAREX_ProgressBar.SetProgress((i + 1) * 30 / columnCount);
            }
            if (!fillAreaFlag)
            {
                // Passing Undefined checks only the bend of the last three points, so a final
                // point that turns too sharply is dropped.
                if (IsDeviated(list, Point3D.Undefined))
                {
                    list.RemoveAt(list.Count - 1);
                    if (sections.Count > 0)
                    {
                        sections.RemoveAt(sections.Count - 1);
                    }
                }
            }
            CYRAREX_ProgressBar.SetProgress(30);
            CYRAREX_ProgressBar.Description = "";
            return list;
        }

        public List<IndexedPoint> PointToArc(List<IndexedPoint> results, double buffer)
        {
            double totalX = 0;
            #region 点群処理
            foreach (var item in results)
            {
                totalX += item.TransformedPoint.X;
            }
            // The side is chosen by the sign of the summed transformed X; a negative total selects
            // Left.
            var side = totalX < 0 ? Side.Left : Side.Right;
            #endregion

            #region 円弧化
            int counter = 0;
            // Caps the number of passes at 100 per point, since each change restarts the scan and
            // replacements could keep alternating.
            int limit = 100 * results.Count;
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int i = 1; i < results.Count - 1; i++)
                {
                    var a1 = results[i - 1];
                    var a2 = results[i];
                    var a3 = results[i + 1];
                    var p1 = a1.TransformedPoint;
                    var p2 = a2.TransformedPoint;
                    var p3 = a3.TransformedPoint;
                    p1.Z = 0;
                    p2.Z = 0;
                    p3.Z = 0;
                    var v1 = p2 - p1;
                    var v2 = p3 - p2;
                    // Turn angle between the two consecutive segments in degrees with Z ignored;
                    // azimuths of 350° and 10° give 340, folded to 20 and skipped.
                    var delta = Math.Abs(v1.Azimuth - v2.Azimuth) * 180 / Math.PI;
                    while (delta > 180) { delta = 360 - delta; }
                    // Only corners of 32° or more are examined.
                    if (delta < 32) { continue; }
                    var v = p3 - p1;
                    PolySeg ps = new PolySeg();
                    ps.Add(p1);
                    ps.Add(p3);
                    ps.ComputeStationing();
                    v.Length = 50;
                    v.Rotate90(side);
                    // Projects the middle point onto the chord from p1 to p3, giving its closest
                    // point pClose and the side it lies on.
                    if (!ps.FindPointFromPoint(p2, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out double station, out Point3D pClose, out double offset, out Vector3D direction, out double distance, out Side pointSide))
                    {
                        continue;
                    }
                    // A corner bulging toward the chosen side is kept.
                    if (pointSide == side) { continue; }
                    // With no buffer, any other corner point is removed outright and the scan
                    // restarts.
                    if (buffer <= 0)
                    {
                        results.RemoveAt(i);
                        changed = true;
                        break;
                    }
                    // Asks that column's extractor for a point near the chord within buffer; no
                    // candidate means the corner point is removed.
                    var ex = extractors[a2.Index].GetNearestPoint(pClose, buffer, side == Side.Right);
                    if (ex == null)
                    {
                        results.RemoveAt(i);
                        changed = true;
                        break;
                    }
                    var point = ex.TPoint;
                    // If the candidate sits at the same 2D position the point is left unchanged,
                    // which prevents endless replacement.
                    if (Point3D.IsDuplicate2D(ref point, ref p2))
                    {
                        continue;
                    }
                    changed = true;
                    // The list is modified in place; every change breaks out and rescans from
                    // index 1.
                    results[i] = new IndexedPoint(a2.Index, ex);
                    break;
                }
                if (counter++ > limit) { break; }
            }
            return results;
            #endregion
        }

        /// <summary>
        /// 後半線形化をする．
        /// </summary>
        /// <param name="resolution">最大誤差</param>
        public List<IndexedPoint> LinearizePoint(IReadOnlyList<IndexedPoint> list, double resolution)
        {
            // Lists of fewer than three points are returned as copies.
            if (list.Count < 3) { return list.ToList(); }
            List<PointSegment> segments = SplitSegments(list, resolution);
            if (!segments.Any()) { return list.ToList(); }
            // Adjacent segments share endpoints, so each segment's start plus the last segment's
            // end rebuilds the reduced point list.
            var result = segments.Select(x => x.Point1).ToList();
            result.Add(segments.Last().Point2);
            return result;
        }

        #region Privateメソッド

        private FeatureExtractor CreateFeatureExtractor(DetectionMethod method)
        {
            switch (method)
            {
                case DetectionMethod.Edge:return new CrossSectionExtractor();
                case DetectionMethod.Color:return new ColorExtractor();
                case DetectionMethod.Luminace:return new LuminaceExtractor();
                default:return null;
            }
        }

        /// <summary>
        /// Compares against the last accepted points using a threshold of 1.5 resolutions.
        /// </summary>
        private bool IsDeviated(IReadOnlyList<IndexedPoint> list, Point3D p)
        {
            if (list.Count < 2) { return false; }
            if (list.Count == 2)
            {
                if (p.IsUndefined) { return false; }
                return PointLineDistance(list[0].Point, list[1].Point, p) > resolution * 1.5;
            }
            else
            {
                int count = list.Count;
                var p1 = list[count - 3];
                var p2 = list[count - 2];
                var p3 = list[count - 1];
                // Scales the tolerance by the index gap, so a bend across three columns may reach
                // 4.5 resolutions; p is then tested against the line through the last two points.
                if (ExtensionDistance(p1.Point, p2.Point, p3.Point) > resolution * 1.5 * (p3.Index - p2.Index))
                {
                    if (!p.IsUndefined)
                    {
                        return PointLineDistance(p2.Point, p3.Point, p) > resolution * 1.5;
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when item is within 1.8 resolutions of the direction set by the last two points,
        /// measured as in PointLineDistance.
        /// </summary>
        private bool IsNearLine(IReadOnlyList<IndexedPoint> list, Point3D item)
        {
            if (list.Count < 2) { return false; }
            return PointLineDistance(list[list.Count - 2].Point, list[list.Count - 1].Point, item) <= resolution * 1.8;
        }

        /// <summary>
        /// Measures the angle rather than the perpendicular distance: it is the gap between p2 and
        /// the point reached by going |p1p2| from p1 toward p; p1 (0,0), p2 (1,0), p (0,3) gives
        /// √2, and any p on the ray through p2 gives 0.
        /// </summary>
        private static double PointLineDistance(Point3D p1, Point3D p2, Point3D p)
        {
            Vector3D lineVector = p1 - p2;
            double length = lineVector.Length;
            Vector3D direction = p - p1;
            direction.Length = length;
            return (p1 + direction - p2).Length;
        }

        /// <summary>
        /// Continues the direction p1 to p2 from p2 by |p2p| and returns the gap to p; p1 (0,0), p2
        /// (1,0), p (2,1) gives about 1.08.
        /// </summary>
        private static double ExtensionDistance(Point3D p1, Point3D p2, Point3D p)
        {
            Vector3D lineVector = p - p2;
            double length = lineVector.Length;
            Vector3D direction = p2 - p1;
            direction.Length = length;
            return (p2 + direction - p).Length;
        }

        /// <summary>
        /// ドーグラス-ペウッカ法の再帰
        /// </summary>
        /// <param name="subsections">要素数は最低2のリスト</param>
        /// <param name="resolution">セグメントの距離の緩さ</param>
        private static List<PointSegment> SplitSegments(IReadOnlyList<IndexedPoint> subsections, double resolution)
        {
            List<PointSegment> result = new List<PointSegment>();
            if (subsections.Count < 2) { return result; }
            PointSegment segment = new PointSegment(subsections.First(), subsections.Last());
            if (subsections.Count == 2)
            {
                result.Add(segment);
                return result;
            }
            // Finds the point farthest from the straight segment between the first and last
            // points.
            var error = segment.GetMaxError(subsections, out int index, out var p);
            if ((error > resolution))
            {
                // Both halves include the split point, so the resulting segments join end to end.
                result.AddRange(SplitSegments(subsections.Take(index + 1).ToList(), resolution));
                result.AddRange(SplitSegments(subsections.Skip(index).ToList(), resolution));
            }
            else
            {
                result.Add(segment);
            }
            return result;
        }

        /// <summary>
        /// 誤差の切除
        /// </summary>
        private static List<PointSegment> MergeSegments(List<PointSegment> list, double threshold)
        {
            // Merges the adjacent pair whose combined segment passes closest to their shared
            // point, provided that error is strictly below threshold, then recurses until no pair
            // qualifies.
            double min = threshold;
            int mergeIndex = -1;
            for (int i = 0; i < list.Count - 1; i++)
            {
                var p = list[i];
                var q = list[i + 1];
                var r = new PointSegment(p.Point1, q.Point2);
                var error = r.GetError(p.Point2);
                if (error < min)
                {
                    min = error;
                    mergeIndex = i+ 1;
                }
            }
            if(mergeIndex >= 0)
            {
                list[mergeIndex - 1] = new PointSegment(list[mergeIndex - 1].Point1, list[mergeIndex].Point2);
                list.RemoveAt(mergeIndex);
                return MergeSegments(list, threshold);
            }
            return list;
        }
        #endregion

        #region クラス定義
        /// <summary>
        /// Models X and Z as linear functions of Y between two points; with endpoints (1,0,2) and
        /// (3,4,2) it stores X = 0.5Y + 1 and Z = 2.
        /// </summary>
        class PointSegment
        {
            #region プロパティ
            public IndexedPoint Point1 { get; set; }
            public IndexedPoint Point2 { get; set; }
            public double HorizontalCoefficient { get; private set; }
            public double HorizontalIntercept{ get; private set; }
            public double VerticalCoefficient { get; private set; }
            public double VerticalIntercept { get; private set; }
            #endregion
            public PointSegment(IndexedPoint p1, IndexedPoint p2)
            {
                Point1 = p1;
                Point2 = p2;
                Point3D start = p1.TransformedPoint, end = p2.TransformedPoint;
                // Clamped at zero, so the coefficients assume the end lies at a greater Y than the
                // start.
                double length = Math.Max(end.Y - start.Y, 0);
                HorizontalCoefficient = (end.X - start.X) / length;
                HorizontalIntercept = start.X - start.Y * HorizontalCoefficient;
                VerticalCoefficient = (end.Z - start.Z) / length;
                VerticalIntercept = start.Z - start.Y * VerticalCoefficient;
            }

            /// <summary>
            /// このセグメントと点列との最大誤差を返します．
            /// </summary>
            /// <param name="index">点列における最大誤差を持つ点のインデックス</param>
            /// <param name="p">最大誤差を持つ点</param>
            public double GetMaxError(IReadOnlyList<IndexedPoint> list, out int index, out IndexedPoint p)
            {
                // Uses a strict comparison starting from 0, so if every error is 0 the index stays
                // 0 and p stays null.
                double max = 0;
                index = 0;
                p = null;
                int count = list.Count;
                for (int i = 0; i < count; i++)
                {
                    IndexedPoint point = list[i];
                    double error = GetError(point);
                    if (error > max)
                    {
                        index = i;
                        max = error;
                        p = point;
                    }
                }
                return max;
            }

            public double GetError(IndexedPoint p)
            {
                // Offsets of the point from the modelled X and Z at its own Y; (2,2,3) against the
                // example segment gives 0 and 1, an error of 1.
                double err = p.TransformedPoint.X - (p.TransformedPoint.Y * HorizontalCoefficient + HorizontalIntercept);
                double z = p.TransformedPoint.Z - (p.TransformedPoint.Y * VerticalCoefficient + VerticalIntercept);
                return Math.Sqrt(err * err + z * z);
            }
        }
        #endregion
    }
}
