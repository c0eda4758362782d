/*
 * Fits a plane to a 3D point cloud and reports how many points lie on it and how far off they are.
 * GetBestPlane centres the points on their centroid, scales them so the largest bounding-box
 * extent becomes 50 and runs an eigenvector analysis; the last of the three eigenvectors, together
 * with the centroid, defines the plane. GetAverageError keeps only points within eps of the plane
 * and averages their distances, and Presume packs both results into its out parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Utils;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public static class PresumePlane
    {
        /// <summary>
        /// Points farther than this from the plane are excluded from the average error and from the
        /// evaluated points.
        /// </summary>
        const double eps = 0.01;
        private static Plane3D GetBestPlane(Point3D[] points)
        {
            // Three points are the minimum for a plane; fewer give Plane3D.Invalid, which makes
            // Presume return false.
            if (points.Count() < 3)
                return Plane3D.Invalid;

            int pca = points.Count();

            Point3D gravPt = new Point3D(0, 0, 0);
            Point3D min = new Point3D(double.MaxValue, double.MaxValue, double.MaxValue);
            Point3D max = new Point3D(double.MinValue, double.MinValue, double.MinValue);

            Point3D[] pca_Pts2 = null;
            EigenVectors3D ev = null;
            double dMax;

            var pt = new Brimeto.Vce.Geometry.Point3D();
            for (int i = 0; i < points.Length; i++)
            {
                pt = points[i];

                if (pt.X < min.X)
                    min.X = pt.X;
                if (pt.Y < min.Y)
                    min.Y = pt.Y;
                if (pt.Z < min.Z)
                    min.Z = pt.Z;

                //get gravity center
                gravPt.X += pt.X;
                gravPt.Y += pt.Y;
                gravPt.Z += pt.Z;

                if (max.X < pt.X)
                    max.X = pt.X;
                if (max.Y < pt.Y)
                    max.Y = pt.Y;
                if (max.Z < pt.Z)
                    max.Z = pt.Z;
            }

            gravPt.X /= pca;
            gravPt.Y /= pca;
            gravPt.Z /= pca;

            //move the gravity center to the base of the calculation coordinate
            var newps = points.Select(p => (new Point3D((p.X - gravPt.X), (p.Y - gravPt.Y), (p.Z - gravPt.Z)))).ToArray();

            //scale all coordinates
            dMax = Math.Max(max.X - min.X, max.Y - min.Y);
            dMax = Math.Max(dMax, max.Z - min.Z);
            // E.g. extents 20, 5 and 1 give dMax 20 and scale 2.5; only directions come from the
            // scaled cloud, while the plane is anchored at the unscaled centroid.
            var scale = 50 / dMax;

            pca_Pts2 = newps.Select(p => new Point3D(p.X * scale, p.Y * scale, p.Z * scale)).ToArray();

            ev = new EigenVectors3D();

            //calc eigen vectors
            for (int i = 0; i < pca_Pts2.Length; i++)
            {
                pt = pca_Pts2[i];
                ev.AddPoint(pt.X, pt.Y, pt.Z);
            }

            if (ev.CalcEigenVectors() == false)
                return Plane3D.Invalid;

            var evs = new Vector3D[] { ev.vEv1, ev.vEv2, ev.vEv3 };
            var vs = evs.Where(a => (Extensions.IsInfinityOrNaN(a.X) == false &&
                                     Extensions.IsInfinityOrNaN(a.Y) == false &&
                                     Extensions.IsInfinityOrNaN(a.Z) == false)).ToArray();

            // All three eigenvectors must be finite, so a single infinite or NaN component
            // invalidates the plane.
            if (vs.Count() != 3)
                return Plane3D.Invalid;

            return new Plane3D(vs.Last(), gravPt);
        }

        /// <summary>
        /// Same contract as the line version: the mean distance of points within eps, with those
        /// points in evalPoints, or double.MaxValue and an empty array when the plane is invalid or
        /// no point qualifies.
        /// </summary>
        private static double GetAverageError(Plane3D plane, Point3D[] points, out Point3D[] evalPoints)
        {
            evalPoints = new Point3D[] { };
            if (plane.IsValid == false) return double.MaxValue;

            var distances = new List<double>(points.Length);
            var side      = new Side();

            var wpts = new List<Point3D>();

            foreach (var p in points)
            {
                var pt = p;
                double dis;
                plane.Distance2ToPoint(ref pt, out dis, out side);
                // The absolute value is taken before the square root so a negative returned value
                // cannot produce NaN.
                var distance = Math.Sqrt(Math.Abs(dis));
                

                if (distance > eps)
                    continue;

                distances.Add(distance);
                wpts.Add(pt);
            }

            if (distances.Count == 0) return double.MaxValue;
            evalPoints = wpts.ToArray();
            return distances.Average();
        }

        /// <summary>
        /// Returns false only when no plane could be fitted; EvaluatedValue can still be
        /// double.MaxValue when no point lies within eps.
        /// </summary>
        public static bool Presume(Point3D[] points, out Plane3D plane, out PresumedAccuracyInfo accuracy)
        {
            plane = GetBestPlane(points);
            accuracy = new PresumedAccuracyInfo();

           if (plane.IsValid == false) return false;
            accuracy.NumberOfPoints = points.Count();

            Point3D[] ePts;
            accuracy.EvaluatedValue = GetAverageError(plane, points, out ePts);

            accuracy.NumberOfEvaluatedPoints = ePts.Length;
            accuracy.EvaluatedPoints = ePts;

            return true;
        }
    }
}
