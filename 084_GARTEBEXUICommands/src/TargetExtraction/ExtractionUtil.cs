/*
 * Helpers for target extraction: an XY point-to-line distance, the mean of a point set (which the
 * k-means step uses for its centers), and an ordering of PresumedAccuracyInfo results.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
   public class PresumedAccuracyInfo
   {
      public int NumberOfPoints;
      public int NumberOfEvaluatedPoints;
      public double EvaluatedValue;
      public Point3D[] EvaluatedPoints;
   }

   public static class ExtractionUtil
   {
      /// <summary>
      /// Builds the end point sp + vec and lets Line2D.IsThruPoint report the point onPt on that
      /// line for pt. It returns the XY distance from pt to onPt and also hands onPt back to the
      /// caller.
      /// </summary>
      public static double DistanceToLine(Point3D sp, Vector3D vec, Point3D pt, out Point3D onPt)
      {
         Point3D ep = sp + vec;
         Line2D.IsThruPoint(ref sp, ref ep, ref pt, out _, out onPt);
         return Point3D.Distance2D(ref pt, ref onPt);
      }

      public static Point3D GetAveragePoint(IEnumerable<Point3D> points)
      {
         Point3D sum = new Point3D(0.0, 0.0, 0.0);
         foreach (Point3D point in points)
         {
            sum += point;
         }

         // Scales the sum by the reciprocal of the count. The sequence is enumerated twice, and an
         // empty sequence puts a zero count in the divisor.
         return (1.0 / points.Count()) * sum;
      }

      /// <summary>
      /// Comparison that sorts the best result first: a higher share of evaluated points wins. For
      /// example, info1 at 8 of 10 (0.8) against info2 at 9 of 10 (0.9) returns 1. Equal shares
      /// fall back to the smaller EvaluatedValue.
      /// </summary>
      public static int ComparePresumedAccuracyInfo(PresumedAccuracyInfo info1, PresumedAccuracyInfo info2)
      {
         double evalVal1 = (double)info1.NumberOfEvaluatedPoints / info1.NumberOfPoints;
         double evalVal2 = (double)info2.NumberOfEvaluatedPoints / info2.NumberOfPoints;
         double sqSum1 = info1.EvaluatedValue;
         double sqSum2 = info2.EvaluatedValue;

         if (evalVal1 > evalVal2)
         {
            return -1;
         }
         else if (evalVal1 < evalVal2)
         {
            return 1;
         }
         else
         {
            if (sqSum1 < sqSum2)
            {
               return -1;
            }
            else if (sqSum1 > sqSum2)
            {
               return 1;
            }
            else
            {
               return 0;
            }
         }
      }
   }
}
