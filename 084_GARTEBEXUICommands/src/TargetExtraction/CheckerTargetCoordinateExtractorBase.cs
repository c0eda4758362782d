/*
 * Estimates one target coordinate from a point set whose luminance shows a dark and light checker
 * pattern. Points are kept by luminance band and optionally narrowed to an expected location. They
 * are then fitted to a plane, rotated into that plane's frame, and split into four k-means
 * clusters. The first two clusters, with outliers removed, give a point on the line joining their
 * centres; this point may be snapped to the nearest pair of outline corners. The result is rotated
 * back into the original frame. The inherited point list, expected coordinate and accuracy field
 * are read and written by the pattern method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public abstract class CheckerTargetCoordinateExtractorBase : TargetCoordinateExtractorBase
    {
        /// <summary>
        /// With fewer than five points, both the pattern extraction and the narrowing to the
        /// expected coordinate are refused.
        /// </summary>
        protected const int MinimumNumberOfPoints = 5;
        protected const int MinimumNumberOfPointsForUsingLuminance = 15;
        /// <summary>
        /// A point counts as dark in [0, 0.3] and light in [0.7, 1]. Mid values such as 0.5 are
        /// dropped as ambiguous, while 0.25 and 0.85 are kept.
        /// </summary>
        protected const double MinimumLowLuminance = 0.000;
        protected const double MaximumLowLuminance = 0.300;
        protected const double MinimumHighLuminance = 0.700;
        protected const double MaximumHighLuminance = 1.000;

        protected const double PlaneTolerance = 0.02;
        protected const double TwoCornersTolerance = 0.02;

        protected List<ClusterParam> m_ExtractedClusterParams;
        public IEnumerable<ClusterParam> ExtractedClusterParams
        {
            get { return m_ExtractedClusterParams; }
        }

        public CheckerTargetCoordinateExtractorBase(Project project) : base(project)
        {
        }

        private static IEnumerable<Point3D> ExtractPointsCloseToPlane(IEnumerable<Point3D> points, Plane3D plane, double distance)
        {
            foreach (var point3D in points)
            {
                var point = point3D;
                // The point is copied because it is passed by ref. The out value is compared
                // against distance squared, so it is treated as a squared distance.
                plane.Distance2ToPoint(ref point, out var dist, out var _);
                var squaredDist = distance * distance;
                if (dist <= squaredDist)
                {
                    yield return point3D;
                }
            }
        }
        /// <summary>
        /// Applies the same two luminance bands as the pattern method. It falls back to the
        /// unfiltered input when fewer than 15 points survive, and reports which case happened
        /// through filtered.
        /// </summary>
        protected IEnumerable<PointInfo> FilterPointsByLuminance(IEnumerable<PointInfo> points, out bool filtered)
        {
            filtered = false;
            var filteredPoints = points.Where(x => MinimumLowLuminance <= x.Luminance && x.Luminance <= MaximumLowLuminance || MinimumHighLuminance <= x.Luminance && x.Luminance <= MaximumHighLuminance).ToArray();
            if (filteredPoints.Length < MinimumNumberOfPointsForUsingLuminance)
            {
                return points;
            }
            filtered = true;
            return filteredPoints;
        }
        protected bool ExtractCoordinateByPattern(out Point3D extractedPoint)
        {
            extractedPoint = Point3D.Undefined;
            if (m_Points.Count() < MinimumNumberOfPoints)
            {
                return false;
            }

            var points = m_Points.Where(x => MinimumLowLuminance <= x.Luminance && x.Luminance <= MaximumLowLuminance || MinimumHighLuminance <= x.Luminance && x.Luminance <= MaximumHighLuminance).Select(y => y.Coordinate).ToArray();
            if (m_ExpectingCoordinate.IsUndefined == false)
            {
                if (double.IsNaN(m_DistanceToExtractPointCloseToExpectingCoordinate) == false)
                {
                    var pointsClosedToExpecting = ExtractPointsCloseToPoint(points, m_ExpectingCoordinate, m_DistanceToExtractPointCloseToExpectingCoordinate).ToArray();
                    // The narrowed set replaces the full set only if it still has at least five
                    // points; otherwise every band-filtered point is used.
                    if (pointsClosedToExpecting.Count() >= MinimumNumberOfPoints)
                    {
                        points = pointsClosedToExpecting;
                    }
                }
            }
            var structPlane = new Plane3D();
            var presumedAccuracy = new PresumedAccuracyInfo();
            if (PresumePlane.Presume(points, out structPlane, out presumedAccuracy) == false)
            {
                return false; //BadTarget
            }
            // From here on only the points that the plane fit evaluated are used. They are
            // recounted because the fit may have discarded some.
            points = presumedAccuracy.EvaluatedPoints;
            if (points.Count() < MinimumNumberOfPoints)
            {
                return false; //BadTarget
            }

            // u2sMtrx maps points into the plane-aligned frame and s2uMtrx maps them back. The 2D
            // distances and rotations below therefore work in the plane.
            var s2uMtrx = Plane3D.GetTransformMatrix(structPlane.normal);
            var u2sMtrx = Matrix4D.Inverse(s2uMtrx);
            points = points.Select(n => u2sMtrx.TransformPoint(n)).ToArray();

            var clustersParams = new List<ClusterParam>();
            // Four clusters are requested, but only the first two are used below.
            if (ExtractClustersByKmeans.Extract(points, 4, out clustersParams) == false)
            {
                return false; //BadTarget
            }
            Point3D[] outliersExcludedPointsCluster1;
            Point3D[] outliersExcludedPointsCluster2;
            ExcludeOutliersByDbscan.Exclude(clustersParams[0].Points, out outliersExcludedPointsCluster1);
            var gp1 = ExtractionUtil.GetAveragePoint(outliersExcludedPointsCluster1);
            ExcludeOutliersByDbscan.Exclude(clustersParams[1].Points, out outliersExcludedPointsCluster2);
            var gp2 = ExtractionUtil.GetAveragePoint(outliersExcludedPointsCluster2);
            var vec = gp2 - gp1;
            // vec is now perpendicular to the line between the two cluster centres.
            vec.Rotate90(Side.Right);

            // From cluster 1, the point with the smallest DistanceToLine value against the
            // perpendicular through gp2 is chosen. The next query does the same for cluster 2
            // against the perpendicular through gp1.
            var gravityCenter1ToLineParams = outliersExcludedPointsCluster1.Select(x => new
            {
                Point = x,
                Distance = ExtractionUtil.DistanceToLine(gp2, vec, x, out var dummy),
            }).OrderBy(x => x.Distance).First().Point;

            var gravityCenter2ToLineParams = outliersExcludedPointsCluster2.Select(x => new
            {
                Point = x,
                Distance = ExtractionUtil.DistanceToLine(gp1, vec, x, out var dummy),
            }).OrderBy(x => x.Distance).First().Point;

            // vec is restored to the centre-to-centre direction so both chosen points can be
            // projected onto that line.
            vec = gp2 - gp1;

            // The out values are the projected points. Their midpoint is the default result when
            // the corner refinement below does not apply.
            ExtractionUtil.DistanceToLine(gp1, vec, gravityCenter1ToLineParams, out var distPoint1_1);
            ExtractionUtil.DistanceToLine(gp1, vec, gravityCenter2ToLineParams, out var distPoint1_2);
            var meanDistPoint1 = Point3D.MeanValue(distPoint1_1, distPoint1_2);
            if (PresumeCorners.Presume(ExtractOutlinePoints(outliersExcludedPointsCluster1), out var corners1, out var _))
            {
                if (PresumeCorners.Presume(ExtractOutlinePoints(outliersExcludedPointsCluster2), out var corners2, out var _))
                {
                    // Every corner of cluster 1 is paired with every corner of cluster 2, and the
                    // closest pair in 2D is kept.
                    var cornersPair = corners1.CornerPoints.SelectMany(x => corners2.CornerPoints.Select(a =>
                                new
                                {
                                    P1 = x,
                                    P2 = a,
                                    Distance = x.Distance2D(a),
                                })).OrderBy(x => x.Distance).First();
                    // The corner midpoint replaces the projected midpoint only in two cases. The
                    // closest pair must be at most 0.1 apart. The midpoint must also lie within
                    // 0.03 of the earlier estimate. For example, a pair 0.08 apart whose midpoint
                    // is 0.02 from meanDistPoint1 is accepted.
                    if (cornersPair.Distance <= 0.1)
                    {
                        distPoint1_1 = cornersPair.P1;
                        distPoint1_2 = cornersPair.P2;
                        var meanCorners = Point3D.MeanValue(distPoint1_1, distPoint1_2);
                        if (Point3D.Distance2D(ref meanDistPoint1, ref meanCorners) < 0.03)
                        {
                            meanDistPoint1 = meanCorners;
                        }
                    }
                }
            }

            // The result is mapped back out of the plane frame. EvaluatedValue is fixed at 0.0.
            extractedPoint = s2uMtrx.TransformPoint(meanDistPoint1);
            m_AccuracyInfo = new PresumedAccuracyInfo
            {
                EvaluatedPoints = points,
                NumberOfPoints = points.Count(),
                EvaluatedValue = 0.0,
                NumberOfEvaluatedPoints = points.Count(),
            };
            // The stored evaluated points are transformed back to the original frame so that they
            // match extractedPoint.
            Matrix4D.TransformPoints(s2uMtrx, ref m_AccuracyInfo.EvaluatedPoints);
            return true;
        }
        protected static Point3D[] ExtractOutlinePoints(Point3D[] points)
        {
            // Inputs of three or fewer points are returned unchanged as their own outline.
            if (points.Count() <= 3)
            {
                return points;
            }
            var boundingBox = new Limits3D(true);
            foreach (var point in points)
            {
                boundingBox.ExpandToPoint(point);
            }
            double dXBoxLength = boundingBox.ptMax.X - boundingBox.ptMin.X;
            double dYBoxLength = boundingBox.ptMax.Y - boundingBox.ptMin.Y;
            var tempGem = new Gem(Gem.ModelType.Surface);
            tempGem.ShowProgressBar = false;
            // The maximum outer edge length is 1.2 times the longer box side. For a 0.4 by 0.25
            // box this gives 0.48.
            tempGem.MaxOuterLength = Math.Max(dXBoxLength, dYBoxLength) * 1.2;
            foreach (var point in points)
            {
                var vertex = point;
                tempGem.AddVertex(false, GemVertexType.Default, 0, ref vertex);
            }
            tempGem.ConstructSurface();
            // Outline vertex indices from the constructed surface are mapped back to their
            // coordinates.
            return tempGem.GetOutlineAsListOfPointIndices().Select(a => tempGem.GetVertexPoint(a)).ToArray();
        }
    }
}
