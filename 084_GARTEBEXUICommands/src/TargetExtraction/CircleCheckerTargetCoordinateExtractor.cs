/*
 * Finds the world-space center of a circular checker target from a captured point set.
 * ExtractCoordinate tries the checkered-pattern route first when it is enabled. Otherwise it
 * narrows the points, fits a plane, moves the points into that plane's local frame, fits a circle
 * to their outline and maps the center back to world space. The results are left in ExtractedParam
 * and in the inherited accuracy info.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
  /// <summary>
  /// Extracts a coordinate of a checker target.
  /// </summary>
  public class CircleCheckerTargetCoordinateExtractor : CheckerTargetCoordinateExtractorBase
  {
    /// <summary>
    /// Holds the last fitted circle in the plane's local frame, and stays null until a call
    /// succeeds.
    /// </summary>
    public CircleParam m_ExtractedParam;

    /// <summary>
    /// Extracted Circle Parameters
    /// </summary>
    public CircleParam ExtractedParam
    {
      get
      {
        return m_ExtractedParam;
      }
    }

    public CircleCheckerTargetCoordinateExtractor( Project project )
      : base( project ) { }

    /// <summary>
    /// Extract a coordinate of the center of the circle placed in a checker target.
    /// </summary>
    /// <param name="extractedPoint">Extracted point as the result.</param>
    /// <returns>true if success, otherwise false.</returns>
    public override bool ExtractCoordinate( out Point3D extractedPoint )
    {
      // Cleared first so that a failed call leaves no stale circle behind.
      m_ExtractedParam = null;
      extractedPoint = Point3D.Undefined;

      if (m_UseCheckeredPattern)
      {
        if (ExtractCoordinateByPattern( out extractedPoint )) return true;
      }

      IEnumerable<PointInfo> pointInfos = m_Points;
      if (pointInfos.Count() < MinimumNumberOfPoints) return false;

      if (m_ExtractPointsByLuminance)
      {
        pointInfos = FilterPointsByLuminance( pointInfos, out bool _ );
      }
      Point3D[] points = pointInfos.Select( x => x.Coordinate ).ToArray();

      // The points near the expected coordinate replace the set only when enough of them remain,
      // so a distance that is too tight falls back to all the points instead of failing.
      if (!m_ExpectingCoordinate.IsUndefined)
      {
        if (!double.IsNaN( m_DistanceToExtractPointCloseToExpectingCoordinate ))
        {
          var pointsCandidate = TargetCoordinateExtractorBase.ExtractPointsCloseToPoint( points, m_ExpectingCoordinate, m_DistanceToExtractPointCloseToExpectingCoordinate ).ToArray();
          if (pointsCandidate.Count() >= MinimumNumberOfPoints)
          {
            points = pointsCandidate;
          }
        }
      }

      if (!PresumePlane.Presume( points, out Plane3D plane, out PresumedAccuracyInfo planeAccuracy )) return false;

      // Only the points the plane fit evaluated are kept, so the circle is fitted to those same
      // points.
      points = planeAccuracy.EvaluatedPoints;
      Matrix4D u2wMtrx = Plane3D.GetTransformMatrix( plane.normal );
      Matrix4D w2uMtrx = Matrix4D.Inverse( u2wMtrx );
      points = points.Select( a => w2uMtrx.TransformPoint( a ) ).ToArray();
      if (!PresumeCircle.Presume( ExtractOutlinePoints( points ), out CircleParam circle, out PresumedAccuracyInfo presumedAccuracy )) return false;
      extractedPoint = u2wMtrx.TransformPoint( circle.CenterPoint );
      m_ExtractedParam = circle;
      m_AccuracyInfo = presumedAccuracy;
      Matrix4D.TransformPoints( u2wMtrx, ref m_AccuracyInfo.EvaluatedPoints );
      return true;
    }
  }
}
