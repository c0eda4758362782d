/*
 * Fits a straight line to a 3D point cloud and measures how closely the points follow it. Presume
 * calls GetBestLine, which centres the points on their centroid, scales them so the largest
 * bounding-box extent becomes 50, and runs an eigenvector analysis; the first finite eigenvector
 * becomes the line direction. GetAverageError then averages the distances of only those points
 * lying within eps of that line. Results come back through out parameters, and Presume returns
 * false only when no line could be built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Utils;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public static class PresumeLine
    {
        /// <summary>
        /// Distance cut-off for GetAverageError: points farther than this from the line are left
        /// out of both the average and the evaluated points.
        /// </summary>
        const double eps = 0.01;

        private static LineParam GetBestLine( Point3D[] points )
        {
            // Fewer than two points cannot define a line, so an empty LineParam is returned as the
            // failure result.
            if(points.Count() < 2)
                return new LineParam();

            int pca = points.Count();

            Point3D min = new Point3D(double.MaxValue, double.MaxValue, double.MaxValue);
            Point3D max = new Point3D(double.MinValue, double.MinValue, double.MinValue);

            var pt = new Brimeto.Vce.Geometry.Point3D();
            double dMax;

            Point3D[] pca_Pts2 = null; 
            Brimeto.Vce.Geometry.EigenVectors3D ev = null;

            Point3D gravPt = new Brimeto.Vce.Geometry.Point3D(0, 0, 0);
            double scale;

            pca_Pts2 = points;

            // One pass gathers both the bounding box and the coordinate sum used for the centroid.
            for (int i = 0; i < pca_Pts2.Length; i++)
            {
                pt = pca_Pts2[i];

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
            var newps = points.Select(p => (new Point3D((p.X - gravPt.X), (p.Y - gravPt.Y), (p.Z - gravPt.Z))));

            //scale all coordinates
            dMax = Math.Max(max.X - min.X, max.Y - min.Y);
            dMax = Math.Max(dMax, max.Z - min.Z);
            // Normalises the cloud so its largest extent is 50; e.g. spans of 10 in X, 4 in Y and
            // 0 in Z give dMax 10 and scale 5. Only the direction is taken from the scaled cloud,
            // so the scale never reaches the returned end points.
            scale = 50 / dMax;

            pca_Pts2 = newps.Select(p => new Point3D(p.X * scale, p.Y * scale, p.Z * scale)).ToArray();

            ev = new EigenVectors3D();

            //calc eigen vectors
            for (int i = 0; i < pca_Pts2.Length; i++)
            {
                pt = pca_Pts2[i];
                ev.AddPoint(pt.X, pt.Y, pt.Z);
            }

            if (ev.CalcEigenVectors() == false)
                return new LineParam();

            var evs = new Vector3D[] { ev.vEv1, ev.vEv2, ev.vEv3 };
            // Eigenvectors with an infinite or NaN component are dropped; if none remain, the
            // empty LineParam is returned.
            var vs = evs.Where(a => (Extensions.IsInfinityOrNaN(a.X) == false &&
                                     Extensions.IsInfinityOrNaN(a.Y) == false &&
                                     Extensions.IsInfinityOrNaN(a.Z) == false)).ToArray();

            if (vs.Any() == false)
                return new LineParam();

            var pickedUp = vs.First();

            // Stretching the direction to 1.5 times the largest extent puts each end point that
            // far from the centroid, e.g. 15 either side for dMax 10, so the segment reaches past
            // the cloud in both directions.
            pickedUp.Length = dMax * 1.5;

            var pt1 = gravPt + pickedUp;
            var pt2 = gravPt - pickedUp;

            // Both end points are set to the centroid's height, so the returned line is horizontal
            // whatever Z component the eigenvector had.
            pt1.Z = gravPt.Z;
            pt2.Z = gravPt.Z;

            return new LineParam(pt1, pt2);
        }

        /// <summary>
        /// Returns the mean distance of the points within eps of the line, and those points through
        /// evalPoints; double.MaxValue and an empty evalPoints when the line is unset or no point
        /// is close enough.
        /// </summary>
        private static double GetAverageError(LineParam line, Point3D[] points, out Point3D[] evalPoints)
        {
            evalPoints = new Point3D[] { };
            if (line.StartPoint.IsUndefined || line.EndPoint.IsUndefined) return double.MaxValue;

            var lineP = line.StartPoint;
            var lineV = line.Vector;
            var distances = new List<double>(points.Length);
            var wpts = new List<Point3D>();
     
            foreach (var p in points)
            {     
                var pt = p;
                // The call's result is treated as a squared distance, hence the square root.
                var distance = Math.Sqrt(Line2D.Distance2ToPoint(ref lineP, ref lineV, ref pt));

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
        /// Returns false only when GetBestLine fails; a line with no point within eps still yields
        /// true, with EvaluatedValue double.MaxValue and zero evaluated points.
        /// </summary>
        public static bool Presume(Point3D[] points, out LineParam line, out PresumedAccuracyInfo accuracy)
        {            
            line = GetBestLine(points);
            accuracy = new PresumedAccuracyInfo();
            if (line.StartPoint.IsUndefined || line.EndPoint.IsUndefined) return false;

            accuracy.NumberOfPoints = points.Count();

            Point3D[] ePts;
            accuracy.EvaluatedValue = GetAverageError(line, points, out ePts);

            accuracy.NumberOfEvaluatedPoints = ePts.Length;
            accuracy.EvaluatedPoints = ePts;
            return true;
        }
    }
}
