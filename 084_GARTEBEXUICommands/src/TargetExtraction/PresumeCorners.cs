/*
 * Finds right-angle corners in a closed outline given as ordered 3D points and scores how close
 * those corners are to right angles. Presume first trims trailing points that repeat the first
 * point in 2D. It then drops points that lie nearly straight between their neighbours, and keeps
 * the remaining points whose angle lies within 0.35 of the target, in their original order.
 * ComputeAccuracy averages each chosen corner's deviation from that target, measured against the
 * neighbouring chosen corners.
 */
using System;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public static class PresumeCorners
    {
        /// <summary>
        /// Walks the corners cyclically, so the first corner's predecessor is the last one, and
        /// each term is |angle − (π/2 − 1e-3)|. For a perfect rectangle every angle is π/2, so each
        /// term and the average are 1e-3. A null corner array scores 0.08.
        /// </summary>
        private static double ComputeAccuracy(CornersParam a, Point3D[] b)
        {
            if (a.CornerPoints == null)
                return 0.08;

            var stdErrors = new System.Collections.Generic.List<double>();

            Point3D prev = a.CornerPoints[a.CornerPoints.Count() - 1];
            for (int i = 0; i < a.CornerPoints.Count(); i++)
            {
                var point = a.CornerPoints[i];
                var next = (i + 1 == a.CornerPoints.Count()) ? a.CornerPoints[0] : a.CornerPoints[i + 1];
                var vec1 = prev - point;
                var vec2 = next - point;
                var defAngle = Math.Abs(Vector3D.DeflectionAngle(vec1, vec2));
                defAngle = Math.Abs(defAngle - (Math.PI / 2 - 1 * 1e-3));
                stdErrors.Add(defAngle);
                prev = point;
            }
            return stdErrors.Average();
        }

        /// <summary>
        /// Perform the corners presumption.
        /// </summary>
        /// <param name="points">Source points</param>
        /// <param name="corners">Calculated corner points</param>
        /// <param name="accuracy">Accuracy info.</param>
        /// <returns>Success status</returns>
        public static bool Presume(Point3D[] points, out CornersParam corners, out PresumedAccuracyInfo accuracy)
        {
            corners = new CornersParam();
            accuracy = new PresumedAccuracyInfo();

            // Returning false at this or any later check leaves both outputs at their defaults,
            // with CornerPoints null.
            if (points.Length < 10)
                return false;

            //Ignore the z-duplicated ending points.
            int cnt = points.Length;
            // Stops at the first trailing point that differs from points[0] in 2D and never
            // removes points[0]. For example, 12 points whose last point repeats the first leave
            // cnt = 11.
            for (int i = cnt - 1; i >= 1; i--)
            {
                if (!points[i].IsDuplicate2D(points[0]))
                    break;
                --cnt;
            }

            if (cnt < 10)
                return false;

            //get the non-corners
            var NonCorners = new System.Collections.Generic.HashSet<int>();
            // A point whose deflection lies within the threshold of a straight line is skipped without
            // becoming the new predecessor, so the next point is measured against the last accepted one.
            var p = points[cnt - 1];
            for (int i = 0; i < cnt; i++)
            {
                // The outline is treated as closed: the first point's predecessor starts as the
                // last kept point, and the last point's successor is points[0].
                var vec1 = p - points[i];
                var vec2 = (i + 1 == cnt) ? points[0] - points[i] : points[i + 1] - points[i];

                if (Math.PI - Math.Abs(Vector3D.DeflectionAngle(vec1, vec2)) < 9.092e-2)
                {
                    NonCorners.Add(i);
                    continue;
                }
                p = points[i];
            }

            //get the corners
            var cps = new System.Collections.Generic.List<Point3D>();
            for (int i = 0; i < cnt; i++)
            {
                if (NonCorners.Contains(i) == false)
                    cps.Add(points[i]);
            }
            if (cps.Count() < 10)
                return false;

            var rankedPoints = new System.Collections.Generic.List<(int, Point3D, double)>();
            p = cps[cps.Count() - 1];
            // Unlike the previous loop, p advances on every point, so each candidate is measured
            // against its direct neighbours in cps, taken cyclically.
            for (int i = 0; i < cps.Count(); i++)
            {
                var current = cps[(i + 1 == cps.Count()) ? 0 : i + 1];
                var v1 = p - cps[i];
                var v2 = current - cps[i];
                var defAngle = Math.Abs(Vector3D.DeflectionAngle(v1, v2));
                defAngle = Math.Abs(defAngle - (Math.PI / 2 - 1 * 1e-3));
                // Only candidates whose deviation from π/2 − 1e-3 is below 0.35 are kept, together
                // with their index in cps.
                if (defAngle < 0.35)
                {
                    rankedPoints.Add((i, cps[i], defAngle));
                }
                p = cps[i];
            }

            if (!rankedPoints.Any())
                return false;

            // The later OrderBy re-sorts the whole sequence by index, and the indices are unique,
            // so corners come out in cps order.
            var rank = rankedPoints.OrderBy(x => x.Item3).OrderBy(x => x.Item1).Select(x => x.Item2).ToArray();

            corners = new CornersParam(rank);
            // NumberOfPoints counts the input before trimming, while EvaluatedPoints and the
            // accuracy use only the chosen corners.
            accuracy.NumberOfPoints = points.Count();
            accuracy.NumberOfEvaluatedPoints = rank.Count();
            accuracy.EvaluatedPoints = rank;
            accuracy.EvaluatedValue = ComputeAccuracy(corners, accuracy.EvaluatedPoints);
            return true;
        }
    }
}
