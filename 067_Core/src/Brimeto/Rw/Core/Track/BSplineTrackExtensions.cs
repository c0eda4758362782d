/*
 * Extension methods for BSpline tracks that convert between internal stations (on the chainage
 * line) and local stations (on the local track geometry). They also work out the stretch of this
 * track that lies alongside another track: both end centers of the other track are projected onto
 * this one and clamped to its local range. An iterative search finds where a point selected from
 * the measured local track crosses the plane through the position at an internal station. Another
 * method builds a parallel offset track by shifting every data point of the reference spline.
 */
using System;
using System.Collections.Generic;
using Brimeto.Rw.Core.Interpolation.Parametric;
using Brimeto.Rw.Core.Track.Chainage;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.Track.Geometry;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using Brimeto.Rw.Core.Track.Metadata.Generic;
using Brimeto.Rw.Core.Track.Metadata.Generic.ParallelOffset;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;
using Brimeto.Rw.Core.Track.Projections;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Track
{
   /// <summary>
   /// Provides extension methods related to BSpline stuff.
   /// </summary>
   public static class BSplineTrackExtensions
   {
      /// <summary>
      /// Evaluates the corresponding local station for a certain internal station of the given track.
      /// </summary>
      public static double ConvertInternalToLocalStation(this BSplineTrack track, double internalStation)
      {
         if (track == null)
            throw new ArgumentNullException();

         // The local station is read from the full track info evaluated at the internal station.
         return track.EvaluateAtInternalStation(internalStation).LocalStation;
      }

      /// <summary>
      /// Evaluates the corresponding internal station for a certain local station of this track
      /// </summary>
      public static double ConvertLocalToInternalStation(this BSplineTrack track, double localStation)
      {
         if (track == null)
            throw new ArgumentNullException();

         // The track center at the local station is projected onto the chainage line, and the
         // chainage from that projection is the internal station.
         ILocalTrackInfo localInfo = track.LocalTrack.EvaluateAtLocalStation(localStation);
         track.ChainageLine.ProjectToChainage(localInfo.TrackCenter, out double chainage);

         return chainage;
      }

      /// <summary>
      /// Evaluates the range of stations that are valid for this track.
      /// </summary>
      public static Direction GetSharedRange(this BSplineTrack track, BSplineTrack other, bool indirectCalculation, bool perpendicularToGradient, out ITrackInfo validMin, out ITrackInfo validMax)
      {
         if (track == null)
            throw new ArgumentNullException();

         if (other == null)
            throw new ArgumentNullException();

         // Only the track centers at the other track's begin and end stations are used, so its
         // course between them does not affect the range.
         Point3D startPoint = other.LocalTrack.EvaluateAtLocalStation(other.LocalBeginStation).TrackCenter;
         Point3D endPoint = other.LocalTrack.EvaluateAtLocalStation(other.LocalEndStation).TrackCenter;

         ITrackInfo startInfo = FindSharedRangeValue(track, indirectCalculation, startPoint, perpendicularToGradient);
         ITrackInfo endInfo = FindSharedRangeValue(track, indirectCalculation, endPoint, perpendicularToGradient);

         // Which end maps lower sets the direction, e.g. other's begin maps to 120 and its end to
         // 80 gives validMin 80, validMax 120, Descending.
         if (startInfo.LocalStation < endInfo.LocalStation)
         {
            validMin = startInfo;
            validMax = endInfo;
            return Direction.Ascending;
         }

         if (endInfo.LocalStation < startInfo.LocalStation)
         {
            validMin = endInfo;
            validMax = startInfo;
            return Direction.Descending;
         }

         // Equal stations, for instance when both ends clamp to the same end of this track, leave
         // no range and end in this exception.
         throw new ArgumentOutOfRangeException("indirectCalculation", "perpendicularToGradient");
      }

      /// <summary>
      /// Projects a point onto the track, clamping the result to [LocalBeginStation,
      /// LocalEndStation], e.g. a projection at 512 on a track ending at 500 is evaluated at 500;
      /// when TryProject fails, the local track projection supplies the station instead.
      /// </summary>
      private static ITrackInfo FindSharedRangeValue(BSplineTrack @this, bool indirectCalculation, Point3D start, bool perpendicularToGradient)
      {
         double minLocalStation = @this.LocalBeginStation;
         double maxLocalStation = @this.LocalEndStation;

         if (@this.TryProject(indirectCalculation, start, perpendicularToGradient, out ITrackProjectionResult? startResult))
         {
            if (startResult.LocalStation < minLocalStation)
               return @this.EvaluateAtLocalStation(minLocalStation);

            if (startResult.LocalStation > maxLocalStation)
               return @this.EvaluateAtLocalStation(maxLocalStation);

            return startResult;
         }

         ILocalTrackProjectionResult startResultX = @this.LocalTrackProjection.Project(start, perpendicularToGradient);
         if (startResultX.LocalStation < minLocalStation)
            return @this.EvaluateAtLocalStation(minLocalStation);

         if (startResultX.LocalStation > maxLocalStation)
            return @this.EvaluateAtLocalStation(maxLocalStation);

         // Re-evaluating on the full track turns the local projection into a full ITrackInfo.
         return @this.EvaluateAtLocalStation(startResultX.LocalStation);
      }

      /// <summary>
      /// Evaluates the range of stations that are valid for this track.
      /// </summary>
      public static bool TryGetSharedLocalRange(this BSplineTrack track, BSplineTrack other, bool perpendicularToGradient, out ILocalTrackInfo validMin, out ILocalTrackInfo validMax, out Direction direction)
      {
         // Works on the local geometry only and reports failure through the return value instead
         // of throwing.
         if (track == null)
            throw new ArgumentNullException();

         if (other == null)
            throw new ArgumentNullException();

         Point3D firstPoint = other.LocalTrack.EvaluateAtLocalStation(other.LocalBeginStation).TrackCenter;
         Point3D secondPoint = other.LocalTrack.EvaluateAtLocalStation(other.LocalEndStation).TrackCenter;

         ILocalTrackInfo firstInfo = track.LocalTrackProjection.Project(firstPoint, perpendicularToGradient);
         ILocalTrackInfo secondInfo = track.LocalTrackProjection.Project(secondPoint, perpendicularToGradient);

         // Raw projections at the same station give no usable range even before clamping.
         if (firstInfo.LocalStation.Equals(secondInfo.LocalStation))
         {
            validMin = null!;
            validMax = null!;
            direction = Direction.Unknown;
            return false;
         }

         double minLocalStation = track.LocalBeginStation;
         double maxLocalStation = track.LocalEndStation;

         // Out-of-range projections are replaced by the local track info at the nearer bound.
         firstInfo = firstInfo.LocalStation < minLocalStation
            ? track.LocalTrack.EvaluateAtLocalStation(minLocalStation)
            : firstInfo.LocalStation > maxLocalStation
               ? track.LocalTrack.EvaluateAtLocalStation(maxLocalStation)
               : firstInfo;

         secondInfo = secondInfo.LocalStation < minLocalStation
            ? track.LocalTrack.EvaluateAtLocalStation(minLocalStation)
            : secondInfo.LocalStation > maxLocalStation
               ? track.LocalTrack.EvaluateAtLocalStation(maxLocalStation)
               : secondInfo;

         if (firstInfo.LocalStation < secondInfo.LocalStation)
         {
            validMin = firstInfo;
            validMax = secondInfo;
            direction = Direction.Ascending;
            return true;
         }

         if (secondInfo.LocalStation < firstInfo.LocalStation)
         {
            validMin = secondInfo;
            validMax = firstInfo;
            direction = Direction.Descending;
            return true;
         }

         // Reached when clamping moved both points to the same bound.
         validMin = null!;
         validMax = null!;
         direction = Direction.Unknown;
         return false;
      }

      /// <summary>
      /// Tries to project the trackCenter at the specified internal station towards the local track geometry.
      /// The internal station is evaluated against the highway coordinate system and retrieves a position, that will be projected back to the local station system.
      /// The projection is performed as a perpendicular projection.
      /// </summary>
      public static bool TryProjectTrackCenterToStation(this BSplineTrack track, double internalStation, LocalBSplineTrack measuredLocalTrack, bool perpendicular2Gradient,
         out ITrackProjectionResult result)
      {
         return track.TryProjectToStation(internalStation, measuredLocalTrack, perpendicular2Gradient, localTrackInfo => localTrackInfo.TrackCenter, out result);
      }

      /// <summary>
      /// Tries to project the selected point towards the specified internal station at the local track geometry.
      /// </summary>
      /// <param name="selector">The property by which the <see cref="ITrackInfo"/> value is selected.</param>
      public static bool TryProjectToStation(this BSplineTrack track, double internalStation, LocalBSplineTrack measuredLocalTrack, bool perpendicular2Gradient, Func<ILocalTrackInfo, Point3D> selector, out ITrackProjectionResult result)
      {
         // Every failing path leaves result null.
         result = null!;
         if (measuredLocalTrack == null)
            return false;

         if (track == null)
            return false;

         if (selector == null)
            return false;

         if (!track.TryEvaluateAtInternalStation(internalStation, out ITrackInfo? info))
            return false;

         // Fails when the measured track runs more than about 45 degrees away from the plane
         // normal; otherwise localInfo is the starting point for the search.
         if (!TryGetPlaneDirection(measuredLocalTrack, info, perpendicular2Gradient, out Plane3D plane, out ILocalTrackInfo localInfo))
            return false;

         double localBeginStation = measuredLocalTrack.LocalBeginStation;
         double localEndStation = measuredLocalTrack.LocalEndStation;

         // The signed distance of the selected point from the plane is used directly as a station
         // correction, e.g. station 100 with the point 0.3 from the plane moves to 99.7; it stops
         // below 1e-5 or after 100 steps.
         const int maximumIterations = 100;
         int iterations = 0;
         while (iterations++ < maximumIterations)
         {
            Point3D selection = selector(localInfo);
            double absDistance = plane.SignedDistance(selection);
            if (Math.Abs(absDistance) < 10E-6)
            {
               // The converged point is projected onto the track with indirect calculation enabled
               // to produce the result.
               return track.TryProject(true, selection, perpendicular2Gradient, out result);
            }

            double localStation = localInfo.LocalStation - absDistance;
            // Stepping outside the measured track fails instead of clamping.
            if (localStation < localBeginStation)
               return false;

            if (localEndStation < localStation)
               return false;

            localInfo = measuredLocalTrack.EvaluateAtLocalStation(localStation);
         }

         return false; // Because the iteration maximum is reached.
      }

      /// <summary>
      /// Returns a value indicating whether the plane normal is sufficiently aligned with the local track direction.
      /// </summary>
      private static bool TryGetPlaneDirection(LocalBSplineTrack localTrack, ILocalTrackInfo info, bool perpendicularToGradient, out Plane3D direction, out ILocalTrackInfo temp)
      {
         // Builds a plane through the track center whose normal is the forward direction,
         // horizontal only when perpendicularToGradient is false.
         Point3D v = info.TrackCenter;
         Vector3D connectionVector = info.DirectionForward;
         if (!perpendicularToGradient)
         {
            // Dropping Z and renormalizing makes the plane vertical.
            connectionVector = new Vector3D(connectionVector.X, connectionVector.Y, 0);
            connectionVector = connectionVector.Normalize();
         }

         LocalTrackProjection projection = new LocalTrackProjection(localTrack);
         temp = projection.Project(v, true); // Perpendicular2Gradient must be true, so the gradient is not taken into account when projecting backwards.

         Vector3D forward = temp.DirectionForward;
         // The sign of the dot product orients the normal to agree with the measured track's
         // forward direction; the magnitude checks alignment against 0.70710678, the cosine of 45
         // degrees.
         double dot = Vector3D.DotProduct(forward, connectionVector);

         // Does the connection point along the local track orientation?
         if (dot > 0)
         {
            // The forward connection equals the local track orientation.
            direction = new Plane3D(v, connectionVector);
         }
         else
         {
            // The reversed connection equals the local track orientation.
            direction = new Plane3D(v, -connectionVector);
         }
         return Math.Abs(dot) >= 0.70710678;
      }

      /// <summary>
      /// A null track yields null.
      /// </summary>
      public static BSplineTrack CreateOffsetTrack(this BSplineTrack track, double lateral, double height, bool perpendicularToCant, bool perpendicularToGradient)
      {
         if (track == null)
            return null!;

         LocalBSplineTrack localTrack = track.LocalTrack;
         BSpline spline = localTrack.ReferenceSpline;
         int dataPointsLength = spline.NumDataPoints;

         List<TrackDataPoint> dataPoints = new List<TrackDataPoint>(dataPointsLength);
         for (int i = 0; i < dataPointsLength; i++)
         {
            // Each data point of the reference spline is sampled at its knot value and shifted by
            // lateral and height, while inclination, gauge and reference rails are taken over
            // unchanged.
            double u = spline.KnotValueForIndex(i);
            ILocalTrackInfo info = localTrack.EvaluateAtParametric(u);
            Point3D translatedPoint = info.TransformPointFromCenter(lateral, height, perpendicularToGradient, perpendicularToCant);
            TrackDataPoint point = new TrackDataPoint(translatedPoint.X, translatedPoint.Y, translatedPoint.Z, info.Inclination, info.Gauge, info.HeightReferenceRail, info.PositionReferenceRail);
            dataPoints.Add(point);
         }

         LocalBSplineTrack offsetLocalTrack = new LocalBSplineTrack(dataPoints, 3, BSplineTrackSource.ParallelOffset, track.ReferenceGauge, track.BaseCant, 0);
         // A copy of the chainage line keeps the offset track on the same internal stationing
         // without sharing the object.
         ChainageLine chainageLine = track.ChainageLine.CreateCopy();
         List<GenericMetadata> metadataList = new List<GenericMetadata>
         {
          new ParallelOffsetTrackMetadata(lateral,height,perpendicularToCant,perpendicularToGradient)
         };
         // The only metadata is the parallel offset record; chainage and interval metadata start
         // empty.
         TrackMetadata metadata = new TrackMetadata(Array.Empty<ChainageMetadataItemBase>(), Array.Empty<IntervalMetadataItemBase>(), metadataList);
         BSplineTrack offsetTrack = new BSplineTrack(offsetLocalTrack, chainageLine, metadata);
         return offsetTrack;
      }
   }
}
