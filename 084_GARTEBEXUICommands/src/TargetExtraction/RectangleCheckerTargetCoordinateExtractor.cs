/*
 * Finds the world-space center of a rectangular checker target from a captured point set. It
 * follows the same route as the circle extractor: an optional checkered-pattern attempt, luminance
 * and proximity filtering, a plane fit, a move into the plane's local frame and a rectangle fit on
 * the outline points. The center is the mean of the rectangle's corners, mapped back to world
 * space.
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
  public class RectangleCheckerTargetCoordinateExtractor : CheckerTargetCoordinateExtractorBase
  {
    /// <summary>
    /// The last fitted rectangle in the plane's local frame, reset to null at the start of every
    /// call.
    /// </summary>
    public RectangleParam m_ExtractedParam;

    /// <summary>
    /// Extracted Rectangle Parameters
    /// </summary>
    public RectangleParam ExtractedParam
    {
      get
      {
        return m_ExtractedParam;
      }
    }


    public RectangleCheckerTargetCoordinateExtractor( Project project )
      : base( project ) { }

    /// <summary>
    /// Extract a coordinate of the center of the Rectangle placed in a checker target.
    /// </summary>
    /// <param name="extractedPoint">Extracted point as the result.</param>
    /// <returns>true if success, otherwise false.</returns>
    public override bool ExtractCoordinate( out Point3D extractedPoint )
    {
      extractedPoint = Point3D.Undefined;
      m_ExtractedParam = null;

      if (m_UseCheckeredPattern)
      {
        // A successful pattern extraction returns at once and leaves ExtractedParam null.
        if (ExtractCoordinateByPattern( out extractedPoint )) return true;
      }

      IEnumerable<PointInfo> pointInfos = m_Points;
      if (pointInfos.Count() < MinimumNumberOfPoints) return false;

      if (m_ExtractPointsByLuminance)
      {
        pointInfos = FilterPointsByLuminance( pointInfos, out bool _ );
      }
      Point3D[] points = pointInfos.Select( x => x.Coordinate ).ToArray();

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

      points = planeAccuracy.EvaluatedPoints;
      // u2wMtrx maps the plane-local frame to world. Its inverse brings the points into that
      // frame, so the rectangle fit works on local coordinates.
      Matrix4D u2wMtrx = Plane3D.GetTransformMatrix( plane.normal );
      Matrix4D w2uMtrx = Matrix4D.Inverse( u2wMtrx );
      points = points.Select( a => w2uMtrx.TransformPoint( a ) ).ToArray();
      if (!PresumeRectangle.Presume( ExtractOutlinePoints( points ), out RectangleParam rect, out PresumedAccuracyInfo presumedAccuracy )) return false;

      Point3D extractedPoint2D = new Point3D( 0.0f, 0.0f );
      Point3D[] corePoints = rect.CornerPoints;
      for (int i = 0; i < corePoints.Length; i++)
      {
        Point3D cp = corePoints[i];
        extractedPoint2D += cp;
      }
      // Averaging the corners gives the center. For example, corners (0,0), (4,0), (4,2) and (0,2)
      // sum to (8,4), which divided by 4 gives (2,1). Z comes from -plane.d instead of from the
      // corners.
      extractedPoint2D = new Point3D( extractedPoint2D.X / rect.CornerPoints.Length, extractedPoint2D.Y / rect.CornerPoints.Length, -plane.d );

      extractedPoint = u2wMtrx.TransformPoint( extractedPoint2D );
      m_ExtractedParam = rect;
      m_AccuracyInfo = presumedAccuracy;
      // The evaluated points are mapped back to world so they share a frame with extractedPoint.
      Matrix4D.TransformPoints( u2wMtrx, ref m_AccuracyInfo.EvaluatedPoints );
      return true;
    }
  }
}
