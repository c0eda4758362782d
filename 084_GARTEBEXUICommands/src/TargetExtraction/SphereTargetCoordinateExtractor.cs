/*
 * Finds the centre of a sphere target in the points held by the base class. ExtractCoordinate
 * first drops to 0.1 ≤ luminance < 1 if at least 6 points pass, then may narrow the cloud to
 * points around ExpectingCoordinate. It passes the remaining coordinates to PresumeSphere.Presume.
 * On success it stores the returned parameters and accuracy info for callers to read after the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Surface;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public class SphereTargetCoordinateExtractor : TargetCoordinateExtractorBase
    {
        private const int EXTRACT_EAGER_MIN_POINTNO = 6;
        private const int LARGE_POINTNO = 18;
        private const int DENSE_POINTNO = 30;
        private const int TG_SEGMENT = 3;
        private const double TG_INITIAL_JUMP_DISTANCE = 0.5;
        private const double TG_MAX_DISTANCE = 1;
        private const double TG_INCREMENT_DISTANCE = 0.3;

        /// <summary>
        /// Null until a call succeeds; ExtractCoordinate clears it first, so a failed call leaves
        /// it null.
        /// </summary>
        public SphereParam m_ExtractedParam = null;
        public SphereParam ExtractedParam => m_ExtractedParam;

        private IEnumerable<PointInfo> ExtractPointsByGraylevel(IEnumerable<PointInfo> points, out bool hasExtracted)
        {
            hasExtracted = false;
            IEnumerable<PointInfo> result = points;
            // 1 / 1 is integer division and gives 1, so the kept band is 0.1 ≤ luminance < 1.
            PointInfo[] highLuminancePoints = result.Where(x => (1 / 10.0) <= x.Luminance && x.Luminance < 1 / 1).ToArray();
            if (highLuminancePoints.Length < EXTRACT_EAGER_MIN_POINTNO)
            {
                return points;
            }

            hasExtracted = true;
            return highLuminancePoints;
        }

        public SphereTargetCoordinateExtractor(Project project)
            : base(project)
        {
            // These replace the base defaults (luminance filtering off, distance 8.0); a distance
            // of exactly 15.0 selects the stepped search in ExtractCoordinate.
            m_ExtractPointsByLuminance = true;
            m_DistanceToExtractPointCloseToExpectingCoordinate = 15.0;
        }

        public override bool ExtractCoordinate(out Point3D extractedPoint)
        {
            extractedPoint = Point3D.Undefined;
            m_ExtractedParam = null;

            IEnumerable<PointInfo> eiPoints = m_Points;
            // Counts all held points before any filtering; 7 or fewer ends the call with no fit.
            if (eiPoints.Count() < 8)
            {
                return false;
            }

            if (m_ExtractPointsByLuminance)
            {
                bool hasExtracted;
                eiPoints = ExtractPointsByGraylevel(eiPoints, out hasExtracted);
            }
            Point3D[] point = eiPoints.Select(x => x.Coordinate).ToArray();

            if (ExpectingCoordinate.IsUndefined == false && double.IsNaN(m_DistanceToExtractPointCloseToExpectingCoordinate) == false)
            {
                // Only the exact default 15.0 takes this path; any other distance uses a single
                // radius with the 8-point threshold.
                if (m_DistanceToExtractPointCloseToExpectingCoordinate == 15.0)
                {
                    bool bFindPoint = false;
                    // For 15.0, r = 1.0, so the loop tries radii 1, 2, 3 and 4 around the expected
                    // point and keeps the first ball holding at least 51 points.
                    double r = m_DistanceToExtractPointCloseToExpectingCoordinate / 15.0;
                    double dJumpDistance = r;
                    for (int rjump = 0; rjump < 4; rjump++)
                    {
                        Point3D[] ecTestCoordinates = ExtractPointsCloseToPoint(point, ExpectingCoordinate, dJumpDistance).ToArray();
                        if (ecTestCoordinates.Count() >= 51)
                        {
                            point = ecTestCoordinates;
                            bFindPoint = true;
                            break;
                        }
                        dJumpDistance += r;
                    }
                    if (!bFindPoint)
                    {
                        // No small ball was dense enough, so the whole 15 radius is tried; with
                        // fewer than 8 points inside, the unfiltered set is kept.
                        Point3D[] ecFoundCoordinates = ExtractPointsCloseToPoint(point, ExpectingCoordinate, m_DistanceToExtractPointCloseToExpectingCoordinate).ToArray();
                        if (ecFoundCoordinates.Count() >= 8)
                        {
                            point = ecFoundCoordinates;
                        }
                    }
                }
                else
                {
                    Point3D[] ecPresumedCoordinate = ExtractPointsCloseToPoint(point, ExpectingCoordinate, m_DistanceToExtractPointCloseToExpectingCoordinate).ToArray();
                    if (ecPresumedCoordinate.Count() >= 8)
                    {
                        point = ecPresumedCoordinate;
                    }
                }
            }

            SphereParam param;
            PresumedAccuracyInfo accuracyInfo;
            // If Presume reports failure, the call returns false with extractedPoint undefined and
            // m_ExtractedParam null.
            if (PresumeSphere.Presume(point, out param, out accuracyInfo) == false)
            {
                return false;
            }
            extractedPoint = param.CenterPoint;
            m_ExtractedParam = param;
            m_AccuracyInfo = accuracyInfo;
            return true;
        }
    }
}
