/*
 * Finds straight lines in a point set with a Hough transform on the XY plane, one strongest line
 * per pass. Each pass bounds the remaining points and votes every point into a grid of 24
 * directions by 48 distances. It picks the cell with the most votes, moves that cell's points into
 * a new HoughLineParam and repeats on the rest. Passes end when fewer than two points remain or
 * the best cell has under five votes. Lines are returned in the order found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
   public class HoughLineParam
   {
      public List<Point3D> Points;

      public HoughLineParam()
      {
         Points = new List<Point3D>();
      }

      public HoughLineParam(IEnumerable<Point3D> points)
      {
         Points = new List<Point3D>(points);
      }
   }

   public static class ExtractLinesByHoughTransform
   {
      const int GridNumOfDir = 24;
      const int GridNumOfDist = 24;

      public static bool Extract(Point3D[] points, int numOfExtractLine, out List<HoughLineParam> extractedLines)
      {
         extractedLines = new List<HoughLineParam>();
         while (points.Count() > 1)
         {
            var limits = new Limits3D(true);
            foreach (Point3D point in points)
            {
               limits.ExpandToPoint(point);
            }

            // hough transform by grid map
            double deltaDir = Math.PI / GridNumOfDir;
            Vector3D deltaDist = limits.ptMax - limits.ptMin;
            // The distance step is the bounding box's XY diagonal over 24; for example, extents of
            // 30 by 40 give 50 / 24 ≈ 2.08.
            double deltaRad = deltaDist.Length2D / GridNumOfDist;
            // The distance axis is doubled because the signed distance can be negative; adding
            // GridNumOfDist shifts the range −diagonal..+diagonal onto 0..48.
            int[,] gridMap = new int[GridNumOfDir, 2 * GridNumOfDist];
            foreach (Point3D point in points)
            {
               Vector3D relativeVec = point - limits.ptMin;
               for (int rad = 0; rad < GridNumOfDir; rad++)
               {
                  double dir = rad * deltaDir;
                  // With a step of 2.08, the relative point (3, 4) at direction 0 gives 3 / 2.08 ≈
                  // 1.44, which truncates to 1, so it votes in bin 25. Truncation toward zero puts
                  // small negative and small positive distances together in bin 24.
                  int distIndex = (int)((relativeVec.X * Math.Cos(dir) + relativeVec.Y * Math.Sin(dir)) / deltaRad) + GridNumOfDist;
                  // A distance equal to the full diagonal yields index 48, which is past the grid;
                  // the exception is caught and logged, and that vote is dropped.
                  try
                  {
                     ++gridMap[rad, distIndex];
                  }
                  catch (Exception e)
                  {
                     System.Console.WriteLine("error:" + e.Message);
                     continue;
                  }
               }
            }

            // grid map scanning
            int maxNum = -1, maxDirIndex = -1, maxDistIndex = -1;
            for (int rad = 0; rad < GridNumOfDir; rad++)
            {
               for (int dist = 0; dist < 2 * GridNumOfDist; dist++)
               {
                  // Strict greater-than keeps the first cell scanned on ties.
                  if (gridMap[rad, dist] > maxNum)
                  {
                     maxNum = gridMap[rad, dist];
                     maxDirIndex = rad;
                     maxDistIndex = dist;
                  }
               }
            }

            // If the best cell has fewer than five votes, no line counts as strong enough and
            // extraction stops.
            if (maxNum < 5)
            {
               break;
            }

            List<Point3D> outOfPoints = new List<Point3D>();
            var param = new HoughLineParam();
            param.Points = new List<Point3D>();
            foreach (Point3D point in points)
            {
               Vector3D relativeVec = point - limits.ptMin;
               double dir = maxDirIndex * deltaDir;
               Point3D relativePt = relativeVec.ToPoint3D();
               // Recomputes the same truncated distance and compares it without the offset, so
               // exactly the points that voted into the winning cell join the line.
               if ((int)((relativePt.X * Math.Cos(dir) + relativePt.Y * Math.Sin(dir)) / deltaRad) != maxDistIndex - GridNumOfDist)
               {
                  outOfPoints.Add(point);
               }
               else
               {
                  param.Points.Add(point);
               }
            }

            if (param.Points.Count > 1)
            {
               extractedLines.Add(param);
            }

            // The winning cell held at least five points, so each pass removes points and the loop
            // ends.
            points = outOfPoints.ToArray();
         }

         return extractedLines.Count > 0;
      }
   }

   public class CircleParam
   {
      public Point3D CenterPoint { get; private set; }
      public double Radius { get; private set; }
      public CircleParam()
      {
         CenterPoint = Point3D.Undefined;
         Radius = 0.0;
      }
      public CircleParam(Point3D cp, double r)
      {
         CenterPoint = cp;
         Radius = r;
      }
   }
}
