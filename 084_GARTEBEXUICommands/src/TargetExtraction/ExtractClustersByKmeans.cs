/*
 * Groups points into a caller-given number of clusters by k-means on their XY positions. Randomly
 * chosen input points serve as the starting centers. Each pass assigns every point to its nearest
 * center. The loop stops once the assignments repeat the previous pass; otherwise each center
 * moves to the mean of its members. One ClusterParam is then built per cluster index.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
   public static class ExtractClustersByKmeans
   {
      public static bool Extract(Point3D[] points, int numOfClustering, out List<ClusterParam> extractedClusters)
      {
         // Ordering by fresh GUIDs shuffles the input, so the starting centers, and possibly the
         // final clusters, can differ from run to run.
         List<Point3D> clusterPoints = points.OrderBy(x => System.Guid.NewGuid())
                                             .Take(numOfClustering).ToList();
         // Starts all zero, so if the first pass puts every point in cluster 0, the loop ends at
         // once with the centers unmoved.
         int[] clusterIndices = new int[points.Count()];

         int GetClosestClusterIndex(Point3D point)
         {
            double minSqrDist = double.MaxValue;
            int retIndex = -1;

            for (int i = 0; i < numOfClustering; i++)
            {
               Point3D pt1 = clusterPoints[i];
               double sqrDist = pt1.Distance2D(point);
               // Strict less-than keeps the lowest cluster index on ties.
               if (sqrDist < minSqrDist)
               {
                  retIndex = i;
               }
               else
               {
                  continue;
               }

               minSqrDist = sqrDist;
            }

            return retIndex;
         }

         Point3D CalculateCenterPoint(Point3D point, int index)
         {
            // DefaultIfEmpty(point) hands back the current center when a cluster has no members,
            // so an empty cluster keeps its position and the average never sees an empty set.
            return ExtractionUtil.GetAveragePoint(points.Where((pt, indice) => index == clusterIndices[indice]).DefaultIfEmpty(point));
         }

         while (true)
         {
            int[] beforeIndices = (int[])clusterIndices.Clone();
            clusterIndices = points.Select(GetClosestClusterIndex).ToArray();

            if (beforeIndices.SequenceEqual(clusterIndices))
            {
               break;
            }

            clusterPoints = clusterPoints.Select(CalculateCenterPoint).ToList();
         }

         extractedClusters = new List<ClusterParam>();
         for (int i = 0; i < numOfClustering; i++)
         {
            extractedClusters.Add(new ClusterParam(points.Where((pt, indice) => clusterIndices[indice] == i)));
         }

         return extractedClusters.Count() == numOfClustering;
      }
   }
}
