using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public static class ExcludeOutliersByDbscan
    {
        /// <summary>
        /// Needs at least this many points; with fewer, CalcOptimalDistance gives NaN and Exclude
        /// reports failure.
        /// </summary>
        private const int NumOfPointsClosetToTheCenter = 20;
        #region Process
        /// <summary>
        /// Calc the max dist of nearby points
        /// </summary>
        private static double CalcOptimalDistance(Point3D[] points)
        {
            // step1.Find the NumOfPointsClosetToTheCenter closest points to the center of gravity.
            if (points.Length < NumOfPointsClosetToTheCenter)
                return double.NaN;
            var gp = ExtractionUtil.GetAveragePoint(points);
            // Distance is measured in plan only (Distance2D), so height plays no part in choosing
            // the nearest points.
            var points2 = points.Select(a => (point: a, dist: gp.Distance2D(a)))
                .OrderBy(x => x.dist)
                .Take(NumOfPointsClosetToTheCenter)
                .Select(x => x.point)
                .ToArray();

            points2 = (Point3D[])points2.Clone(); // backup
            // step2.Calc the MAX of min distance between located-point and others
            Func<Point3D, double> FnMinDist = (a) =>
            {
                // min distance between a and b
                return points2.Where(b => (a.Equals(b)) == false).Min(b => b.Distance2D(a));
            };
            // step3. Calc the MAX of min distance between located-point and others
            double dist = points2.Select(a => FnMinDist(a)).Max();
            // decide the optimal safety_factor, 1.2 is default.
            dist *= 1.2;
            // Example: if the largest nearest-neighbour gap among the 20 central points is 0.05,
            // the search radius is 0.06.
            return dist;
        }

        #endregion
        #region DBSCAN

        /// <summary>
        /// Calc the core points from points which is not visited before.
        /// *Core point is the point in which the nearby points exceed minimum number of dbscan core.
        /// </summary>
        private static DbscanPoint[] SearchCorePotins(DbscanPoint[] points, DbscanPoint targetPoint, DbscanClusterParameter param)
        {
            var cPtMaxDist = param.MaximumDistanceForSearchingNeighbors;

            var rslt = new List<DbscanPoint>();

            for (int i = 0; i < points.Length; i++)
            {
                var indexPoint = points[i];
                // After more than the minimum number of neighbours is found, points already
                // clustered and visited are skipped; before that every point within range counts.
                if (rslt.Count > param.MinimumNumberOfDbscanCore && (indexPoint.InAnyCluster && indexPoint.Visited))
                    continue;
                // Strict less-than: a point exactly at the radius is not a neighbour. The target
                // itself is at distance zero, so it always counts toward the result.
                if (targetPoint.Point.Distance2D(indexPoint.Point) < cPtMaxDist)
                    rslt.Add(indexPoint);
            }

            return rslt.ToArray();
        }

        /// <summary>
        /// Breadth-first growth: each pass takes the current frontier, marks each point visited,
        /// and queues its neighbours only when that point is itself a core point.
        /// </summary>
        private static void Expand(DbscanPoint[] points, DbscanPoint targetPoint,
                                   DbscanPoint[] corePoints, DbscanCluster cluster,
                                   DbscanClusterParameter param)
        {
            // step1.Add target point to target cluster             
            cluster.Add(targetPoint);

            // step2.Add the core points in a loop and expand cluster
            var buf = new List<DbscanPoint>(corePoints);
            corePoints = null; // the memory for this variable can be released

            while(buf.Any())
            {
                var tmpCorePoints = new List<DbscanPoint>(buf); // initialize to search corepoints
                buf.Clear(); // will restore the next level nodes in this list 

                foreach (var indexPoint in tmpCorePoints)
                {
                    // step1 start. Find all core points which are not in cpList               
                    if (indexPoint.Visited == false)
                    {
                        indexPoint.Visited = true;

                        // step2.Found the nearby points which are not visited in current loop
                        var newCorePoints = SearchCorePotins(points, indexPoint, param);
                        // A non-core point still joins the cluster below but adds no neighbours,
                        // so clusters stop growing at border points.
                        if (newCorePoints.Count() >= param.MinimumNumberOfDbscanCore)
                        {
                            buf.AddRange(newCorePoints);
                        }
                    }
                    // step1 end. Find all core points which are not in cpList
                    if (indexPoint.InAnyCluster == false)
                    {
                        // A point already in any cluster keeps its first cluster; later clusters
                        // never take it over.
                        cluster.Add(indexPoint);
                    }
                }
            }
        }

        #endregion
        #region Entry of this module

        /// <summary>
        /// Clusters by DBSCAN algorithm. Noise reduction process is applied for each cluster.
        /// </summary>
        public static bool Exclude(Point3D[] points, out Point3D[] remainedPoints,
                            double maxDistForSearchingNeighbors = Double.NaN,
                            int minNumOfDbscanCore = 3)
        {
            // On every false return remainedPoints is the unchanged input array.
            remainedPoints = points;
            // NaN means "derive the radius"; passing an explicit radius skips the 20-point
            // minimum.
            if (double.IsNaN(maxDistForSearchingNeighbors))
                maxDistForSearchingNeighbors = CalcOptimalDistance(points);
            
            if (double.IsNaN(maxDistForSearchingNeighbors))
                return false;

            var param = new DbscanClusterParameter(maxDistForSearchingNeighbors, minNumOfDbscanCore);
            // step0.copy
            DbscanPoint[] dbpoints = points.Select(x => new DbscanPoint(x)).ToArray();
            DbscanPoint[] points2 = dbpoints;
            List<DbscanCluster> clusters = new List<DbscanCluster>();
            // step1.Create the first cluster of points
            for (int j = 0; j < points2.Length; j++)
            {
                var targetPoint = points2[j];
                // Points visited while expanding an earlier cluster are not used as new seeds, so
                // each cluster is started once.
                if (targetPoint.Visited) continue;
                targetPoint.Visited = true;
                // step1-1.Execute for point_j               
                var corePoints = SearchCorePotins(dbpoints, targetPoint, param);

                // step1-2.Do nothing if dbscan_core, the noise point, is not found in current loop
                if (corePoints.Count() < param.MinimumNumberOfDbscanCore)
                {
                    // A seed with too few neighbours is left as noise for now, though a later
                    // cluster may still absorb it.
                    continue;
                }

                // step1-3.Create a cluster with the target_point and expand
                DbscanCluster cluster = new DbscanCluster();
                Expand(dbpoints, targetPoint, corePoints, cluster, param);

                clusters.Add(cluster);
            }

            // step2. find the max cluster by cluster.Points.Count.
            var target_cluster = clusters.Where(x => x.Points.Count > points.Length / 2).OrderByDescending(x => x.Points.Count).FirstOrDefault();

            if (target_cluster == null) return false;
            // step3.Share the points in the cluster with same type and execute drop out
            var rslt = target_cluster.Points;

            remainedPoints = rslt.Select(x => x.Point).ToArray();
            return true;
        }
        #endregion

        private class DbscanClusterParameter
        {
            public readonly double MaximumDistanceForSearchingNeighbors;
            public readonly int MinimumNumberOfDbscanCore;
            public DbscanClusterParameter(double maxDistForSearchingNeighbors, int minNumOfDbscanCore)
            {
                MaximumDistanceForSearchingNeighbors = maxDistForSearchingNeighbors;
                MinimumNumberOfDbscanCore = minNumOfDbscanCore;
            }
        }

        private class DbscanPoint
        {
            public Point3D Point;
            public bool Visited;
            public DbscanCluster Cluster;
            // = cluster not equals null                    
            public bool InAnyCluster { get => Cluster != null; }

            public DbscanPoint()
            {
                Point = Point3D.Undefined;
                Visited = false;
                Cluster = null;
            }

            public DbscanPoint(Point3D point)
            {
                Point = point;
                Visited = false;
                Cluster = null;
            }
        }

        private class DbscanCluster
        {
            public List<DbscanPoint> Points;
            public DbscanCluster()
            {
                Points = new List<DbscanPoint>();
            }

            public void Add(DbscanPoint dbpoint)
            {
                // Sets the back reference that InAnyCluster reads; adding the same point to two
                // clusters would leave it listed in both.
                dbpoint.Cluster = this;
                Points.Add(dbpoint);
            }
        }
    }
}
