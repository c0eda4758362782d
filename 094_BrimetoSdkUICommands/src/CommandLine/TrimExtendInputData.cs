/*
 * Works out how each given polyseg line should be trimmed or extended, either by a fixed distance
 * or up to boundary entities, and collects the successful results for the caller to enumerate.
 * Each Add method walks the input lines, records a LineAddedResult for each line it judges in
 * LineAddedResults, which is rebuilt on every call, and appends a TrimExtendData to a list that
 * keeps growing across calls on the same instance. The boundary methods clone and slightly
 * lengthen the boundaries once. For each line they then turn the intersections into sorted
 * stations along it. TrimLine splits the line at those stations and picks the pieces under the
 * crossed points, while ExtendLine finds the nearest station beyond each marked end. Length
 * comparisons use a tolerance of 0.1 / 10000 = 0.00001.
 */
namespace Brimeto.Sdk.UI.Commands.CommandLine
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Linq;
   using Brimeto.Vce.ForeignCad;
   using Brimeto.Vce.Geometry;
   using Brimeto.Vce.Geometry.PolySeg;
   using Brimeto.Vce.Geometry.PolySeg.Segment;
   using Brimeto.Vce.Interfaces.SnapIn;
   using Brimeto.Vce.Interfaces.Client;
   using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;

   public class TrimExtendInputData : IEnumerable<TrimExtendInputData.TrimExtendData>
   {
      /// <summary>
      /// Divisor for every tolerance here: 0.1 / 10000 = 0.00001 is the length below which lines,
      /// ranges and station gaps count as zero, and 1.0 / 10000 = 0.0001 is how far lines and
      /// boundaries are lengthened before intersecting.
      /// </summary>
      private const double OneMillimeterToInchModule = 10000d;

      /// <summary>
      /// Successful results from every Add call on this instance; it is never cleared, so
      /// enumeration returns data from all calls made so far.
      /// </summary>
      private List<TrimExtendData> trimExtendDataList;
      /// <summary>
      /// Per-call status list, replaced at the start of each Add method; entries follow the input
      /// order of the lines that got a status.
      /// </summary>
      private List<LineAddedResult> lineAddedResults;
      private bool byBoundingLine = false;
      private List<IPolyseg> usedBoundaries;
      private double usedDistance;

      /// <summary>
      /// Gives an empty list until an Add method has run once.
      /// </summary>
      public IReadOnlyList<LineAddedResult> LineAddedResults 
         => this.lineAddedResults ?? new List<LineAddedResult>(); 

      public bool ByBoundingLine
      {
         get => this.byBoundingLine;
         set => this.byBoundingLine = value;
      }
      /// <summary>
      /// Set to the boundaries list of the last boundary-based call; the same list object is kept,
      /// not a copy.
      /// </summary>
      public List<IPolyseg> UsedBoundaries
      {
         get => this.usedBoundaries;
         set => this.usedBoundaries = value;
      }
      /// <summary>
      /// Set to the distance of the last distance-based call, including a negative one.
      /// </summary>
      public double UsedDistance
      {
         get => this.usedDistance;
         set => this.usedDistance = value;
      }

      public TrimExtendInputData()
      {
         this.trimExtendDataList = new List<TrimExtendData>();
         this.UsedBoundaries = new List<IPolyseg>();
      }

      /// <summary>
      /// Fixed-distance mode: each line is changed by distance at the end or ends whose half holds
      /// a crossed point. Checks run in order: closed, near-zero length, then whether the line
      /// would vanish. E.g. with isTrim, length 3 and distance 3, 3 - 3 = 0 is below 0.00001, so
      /// ShorterThanDistance is recorded. A negative distance is checked here with its sign and
      /// only flipped inside TrimExtendLine. Returns true when at least one line succeeded.
      /// </summary>
      public bool AddTrimExtendLines(double distance, IEnumerable<EntityWithCrossedPoints> linesToTrimExtend, bool isTrim)
      {
         this.lineAddedResults = new List<LineAddedResult>();
         foreach (EntityWithCrossedPoints line in linesToTrimExtend)
         {
            // An unsupported entity aborts the whole call with an exception; statuses and data
            // added for earlier lines stay in place.
            if (!TrimExtendCommandHelper.IsValidTargetLine(line.Entity))
            {
               throw new Exception("this method supports only lines (polyseg)");
            }

            if (!line.CrossedPoints.Any())
            {
               this.lineAddedResults.Add(LineAddedResult.NoCrossedPoint);
               continue;
            }

            PolySeg polySeg = ((IHorizontalPolyseg)line.Entity).ComputePolySeg();
            var lineLength = polySeg.Length();
            if (polySeg.IsClosed)
            {
               this.lineAddedResults.Add(LineAddedResult.Closed);
               continue;
            }

            // A line with practically no length cannot be trimmed or extended.
            if (lineLength < 0.1 / OneMillimeterToInchModule)
            {
               this.lineAddedResults.Add(LineAddedResult.NoLengthToTrim);
               continue;
            }

            // For trim, you do not want it to become nothing.
            if (isTrim && lineLength - distance < 0.1 / OneMillimeterToInchModule)
            {
               this.lineAddedResults.Add(LineAddedResult.ShorterThanDistance);
               continue;
            }

            // A negative extension must not swallow the whole line either.
            if (!isTrim && lineLength + distance < 0.1 / OneMillimeterToInchModule)
            {
               this.lineAddedResults.Add(LineAddedResult.ShorterThanDistance);
               continue;
            }

            LineAddedResult lineAddedResult = this.TrimExtendLine(line, polySeg, distance, isTrim, out TrimExtendData trimExtend);

            this.lineAddedResults.Add(lineAddedResult);
            if (lineAddedResult == LineAddedResult.Success)
            {
               this.trimExtendDataList.Add(trimExtend);
            }
         }

         this.UsedDistance = distance;

         return this.lineAddedResults.Any(x => x == LineAddedResult.Success);
      }

      /// <summary>
      /// Boundary mode: trims each line back to, or extends it up to, the given boundary entities.
      /// Each boundary's polyseg is cloned and lengthened by 0.0001 once, before the loop, so that
      /// a line meeting a boundary just at the boundary's endpoint still intersects it.
      /// </summary>
      public bool AddTrimExtendLines(List<IPolyseg> boundaries, IEnumerable<EntityWithCrossedPoints> linesToTrimExtend, bool isTrim)
      {
         int takenBoundaryCount;

         this.lineAddedResults = new List<LineAddedResult>();
         // Pairs of serial number and polyseg; the polyseg is null when ComputePolySeg returned
         // null, and such boundaries are skipped below.
         var boundariesPolySegsAndSn = boundaries.Select(boundary => (x: ((ISnapIn)boundary).SerialNumber, y: ((IHorizontalPolyseg)boundary).ComputePolySeg()?.Clone() as PolySeg)).ToArray();
         takenBoundaryCount = boundariesPolySegsAndSn.Count();

         for (int i = 0; i < takenBoundaryCount; ++i)
         {
            var boundaryPolySeg = boundariesPolySegsAndSn[i].y;
            if (boundaryPolySeg != null)
            {
               boundaryPolySeg.Extend(1.0 / OneMillimeterToInchModule, true);
            }
         }

         foreach (var line in linesToTrimExtend)
         {
            if (!line.CrossedPoints.Any())
            {
               this.lineAddedResults.Add(LineAddedResult.NoCrossedPoint);
               continue;
            }

            // Entities that fail the target check or use a rotated UCS get NotSupport here instead
            // of an exception.
            if (this.IsIntersectableLine(line.Entity) == false)
            {
               this.lineAddedResults.Add(LineAddedResult.NotSupport);
               continue;
            }

            PolySeg polySeg = ((IHorizontalPolyseg)line.Entity).ComputePolySeg();
            // Only extend rejects closed lines up front; a closed line can still be trimmed when
            // at least two cut stations exist.
            if (!isTrim)
            {
               if (polySeg.IsClosed)
               {
                  this.lineAddedResults.Add(LineAddedResult.Closed);
                  continue;
               }
            }

            // A line with practically no length cannot be trimmed or extended.
            if (polySeg.Length() <= 0.1 / OneMillimeterToInchModule)
            {
               this.lineAddedResults.Add(LineAddedResult.NoLengthToTrim);
               continue;
            }

            var targetPolySegs = new List<PolySeg>();
            for (int i = 0; i < takenBoundaryCount; ++i)
            {
               // A line never serves as its own boundary, so when it is also in the boundary list
               // it is matched by serial number and left out.
               if (boundariesPolySegsAndSn[i].x != line.Entity.SerialNumber)
               {
                  var boundaryPolySeg = boundariesPolySegsAndSn[i].y;
                  if (boundaryPolySeg != null)
                  {
                     // A boundary whose normal points the other way is mirrored into the line's
                     // orientation before intersecting. The mirror works on a fresh clone because
                     // the array entry is shared by all later lines and must stay unmirrored.
                     if (UCSHelper.GetUcsTiltToEachOther(polySeg.Normal, boundaryPolySeg.Normal) == UCSHelper.UcsTilt.DifferentDirection)
                     {
                        boundaryPolySeg = (PolySeg)boundaryPolySeg.Clone();
                        boundaryPolySeg.Mirror();
                     }

                     targetPolySegs.Add(boundaryPolySeg);
                  }
               }
            }

            // With no usable boundary the line is skipped without a status, so LineAddedResults
            // can then hold fewer entries than there were lines.
            if (!targetPolySegs.Any()) continue;

            var lineAddedResult = this.TrimExtendLine(line, targetPolySegs, isTrim, out var trimExtendData);
            this.lineAddedResults.Add(lineAddedResult);
            if (lineAddedResult == LineAddedResult.Success)
            {
               this.trimExtendDataList.Add(trimExtendData);
            }
         }

         this.UsedBoundaries = boundaries;

         return this.lineAddedResults.Any(x => x == LineAddedResult.Success);
      }

      /// <summary>
      /// Runs both a trim and an extend against the boundaries and keeps the one that changes the
      /// line less. Unlike the other boundary overload, closed lines and lines with no usable
      /// boundary still get a status: a closed line only skips the extend attempt, and an empty
      /// target list makes both attempts return DoesNotIntersect.
      /// </summary>
      public bool AddTrimExtendLinesForShortest(List<IPolyseg> boundaries, IEnumerable<EntityWithCrossedPoints> linesToTrimExtend)
      {
         int takenBoundaryCount;

         this.lineAddedResults = new List<LineAddedResult>();
         var boundariesPolySegsAndSn = boundaries.Select(boundary => (x: ((ISnapIn)boundary).SerialNumber, y: ((IHorizontalPolyseg)boundary).ComputePolySeg()?.Clone() as PolySeg)).ToArray();
         takenBoundaryCount = boundariesPolySegsAndSn.Count();

         for (int i = 0; i < takenBoundaryCount; ++i)
         {
            var boundaryPolySeg = boundariesPolySegsAndSn[i].y;
            if (boundaryPolySeg != null)
            {
               boundaryPolySeg.Extend(1.0 / OneMillimeterToInchModule, true);
            }
         }

         foreach (var line in linesToTrimExtend)
         {
            if (!line.CrossedPoints.Any())
            {
               this.lineAddedResults.Add(LineAddedResult.NoCrossedPoint);
               continue;
            }

            if (this.IsIntersectableLine(line.Entity) == false)
            {
               this.lineAddedResults.Add(LineAddedResult.NotSupport);
               continue;
            }

            PolySeg polySeg = ((IHorizontalPolyseg)line.Entity).ComputePolySeg();
            // A line with practically no length cannot be trimmed or extended.
            if (polySeg.Length() <= 0.1 / OneMillimeterToInchModule)
            {
               this.lineAddedResults.Add(LineAddedResult.NoLengthToTrim);
               continue;
            }

            var targetPolySegs = new List<PolySeg>();
            for (int i = 0; i < takenBoundaryCount; ++i)
            {
               if (boundariesPolySegsAndSn[i].x != line.Entity.SerialNumber)
               {
                  var boundaryPolySeg = boundariesPolySegsAndSn[i].y;
                  if (boundaryPolySeg != null)
                  {
                     if (UCSHelper.GetUcsTiltToEachOther(polySeg.Normal, boundaryPolySeg.Normal) == UCSHelper.UcsTilt.DifferentDirection)
                     {
                        boundaryPolySeg = (PolySeg)boundaryPolySeg.Clone();
                        boundaryPolySeg.Mirror();
                     }

                     targetPolySegs.Add(boundaryPolySeg);
                  }
               }
            }

            var trimLineAddedResult = this.TrimExtendLine(line, targetPolySegs, true, out var trimExtendData);
            TrimExtendData extendExtendData = null;
            var extendLineAddedResult = polySeg.IsClosed ? LineAddedResult.Closed : this.TrimExtendLine(line, targetPolySegs, false, out extendExtendData);

            // When both work, the change is measured as total trimmed length against total added
            // length, with NaN ends counting as zero, and a tie goes to the trim. E.g. trim ranges
            // 0–2 and 8–10 remove 4, while an extend of 1.5 at the start only adds 1.5, so the
            // extend is kept.
            if (trimLineAddedResult == LineAddedResult.Success && extendLineAddedResult == LineAddedResult.Success)
            {
               var trimLength = 0.0d;
               foreach (var trimRange in trimExtendData.TrimRanges)
               {
                  trimLength += trimRange.EndStation - trimRange.StartStation;
               }

               var extendLength = double.IsNaN(extendExtendData.ExtendData.StartExtend) ? 0.0d : extendExtendData.ExtendData.StartExtend;
               if (!double.IsNaN(extendExtendData.ExtendData.EndExtend)) extendLength += extendExtendData.ExtendData.EndExtend;

               if (trimLength <= extendLength)
               {
                  this.trimExtendDataList.Add(trimExtendData);
               }
               else
               {
                  this.trimExtendDataList.Add(extendExtendData);
               }
               this.lineAddedResults.Add(LineAddedResult.Success);
            }
            else if (trimLineAddedResult == LineAddedResult.Success)
            {
               this.lineAddedResults.Add(trimLineAddedResult);
               this.trimExtendDataList.Add(trimExtendData);
            }
            else if (extendLineAddedResult == LineAddedResult.Success)
            {
               this.lineAddedResults.Add(extendLineAddedResult);
               this.trimExtendDataList.Add(extendExtendData);
            }
            else
            {
               this.lineAddedResults.Add(trimLineAddedResult);
            }
         }

         this.UsedBoundaries = boundaries;

         return this.lineAddedResults.Any(x => x == LineAddedResult.Success);
      }

      /// <summary>
      /// True only for entities the helper accepts as target lines and whose UCS is not rotated.
      /// </summary>
      private bool IsIntersectableLine(ISnapIn entity)
      {
         if (!TrimExtendCommandHelper.IsValidTargetLine(entity)) return false;
         if (TrimExtendCommandHelper.EntityHasRotatedUCS(entity)) return false;

         return true;
      }
      /// <summary>
      /// Boundary version: turns the intersections with targetPolySegs into sorted stations along
      /// the line and hands them to TrimLine or ExtendLine. A closed line with a single station
      /// gives Closed, since one cut on a loop leaves only one piece running from the cut back to
      /// itself.
      /// </summary>
      private LineAddedResult TrimExtendLine(EntityWithCrossedPoints line, IEnumerable<PolySeg> targetPolySegs, bool isTrim, out TrimExtendData trimExtend)
      {
         PolySeg polySeg = ((IHorizontalPolyseg)line.Entity).ComputePolySeg();
         trimExtend = null;
         List<double> stationings = this.GetStationings(polySeg, targetPolySegs);
         if (stationings.Count == 0)
         { // There is no intersection point
            return LineAddedResult.DoesNotIntersect;
         }

         if (polySeg.IsClosed && stationings.Count < 2)
         {
            return LineAddedResult.Closed;
         }

         if (isTrim)
         {
            return this.TrimLine(stationings, line, out trimExtend);
         }
         else
         {
            return this.ExtendLine(stationings, line, out trimExtend);
         }
      }
      /// <summary>
      /// Distance version: decides which ends to change from where the crossed points project. A
      /// point before half the length marks the start, one past half marks the end, and a point
      /// exactly at half marks neither; with no marked end the result is NoCrossedPoint.
      /// </summary>
      private LineAddedResult TrimExtendLine(EntityWithCrossedPoints line, PolySeg polySeg, double distance, bool isTrim, out TrimExtendData trimExtend)
      {
         bool hasCrossingPointFromStart = false;
         bool hasCrossingPointToEnd = false;
         double lineLength = 0;
         double pointStation = 0;

         lineLength = polySeg.ComputeStationing();
         trimExtend = null;
         foreach (Point3D point in line.CrossedPoints)
         {
            polySeg.FindPointFromPoint(point, out Point3D nearestPoint, out pointStation);
            if (pointStation < lineLength / 2)
            {
               hasCrossingPointFromStart = true;
            }

            if (pointStation > lineLength / 2)
            {
               hasCrossingPointToEnd = true;
            }
         }

         if (!hasCrossingPointFromStart && !hasCrossingPointToEnd)
         {
            return LineAddedResult.NoCrossedPoint;
         }

         // A negative distance turns a trim into an extend and the other way round.
         if (distance < 0.0d)
         {
            isTrim = !isTrim;
            distance = Math.Abs(distance);
         }

         // Trimming both ends removes 2 × distance, so e.g. length 5 with distance 3 at both ends
         // gives 5 - 6 = -1 and ShorterThanDistance; the caller only checked a single distance.
         if (isTrim && hasCrossingPointFromStart && hasCrossingPointToEnd && lineLength - distance * 2 < 0.1 / OneMillimeterToInchModule)
         {
            return LineAddedResult.ShorterThanDistance;
         }

         // A line made of one arc may not grow past its full circle. E.g. radius 1 gives a
         // circumference of about 6.283, so an arc of length 5 extended by 1 at both ends reaches
         // 7 and returns BecomeCircle.
         if (!isTrim)
         {
            if (polySeg.Next(polySeg.FirstSegment) == null)
            {
               if (polySeg.FirstSegment is Arc firstArc)
               {
                  var tempPotentialLength = lineLength + (hasCrossingPointFromStart ? distance : 0.0d) + (hasCrossingPointToEnd ? distance : 0.0d);

                  if (tempPotentialLength - firstArc.Radius * 2 * Math.PI > 0.0d)
                  {
                     return LineAddedResult.BecomeCircle;
                  }
               }
            }
         }

         // NaN marks an end that is not to be extended.
         double startExtend = hasCrossingPointFromStart ? distance : double.NaN;
         double endExtend = hasCrossingPointToEnd ? distance : double.NaN;

         if (isTrim)
         {
            var trimRanges = new List<TrimExtendData.TrimRange>();
            // Trim ranges are stations along the line: [0, distance] at the start and [length -
            // distance, length] at the end, e.g. length 10 and distance 2 give 0–2 and 8–10.
            if (hasCrossingPointFromStart) trimRanges.Add(new TrimExtendData.TrimRange(0, distance));
            if (hasCrossingPointToEnd) trimRanges.Add(new TrimExtendData.TrimRange(lineLength - distance, lineLength));

            trimExtend = new TrimExtendData(line.Entity, trimRanges);
            return LineAddedResult.Success;
         }

         trimExtend = new TrimExtendData(line.Entity, startExtend, endExtend);
         return LineAddedResult.Success;
      }

      /// <summary>
      /// Intersects a lengthened clone of the line with each boundary and returns the stations of
      /// the hits, sorted ascending. ExtendLine reads a negative station as lying before the start
      /// and one past the length as lying beyond the end.
      /// </summary>
      private List<double> GetStationings(PolySeg polySeg, IEnumerable<PolySeg> boundaries)
      {
         List<double> stationings = new List<double>();
         PolySeg copied = (PolySeg)polySeg.Clone();
         copied.Extend(1.0 / OneMillimeterToInchModule, true); // To intersect of line and boundary's endpoint
         Intersections crossedPoints = new Intersections();

         crossedPoints.ComparisonFunc += delegate (Intersection intersection, Point3D point, Segment seg1, Segment seg2)
         {
            // Only intersections between segments that are not arcs are taken.
            if (seg1 is Arc)
            {
               return false;
            }

            return !(seg2 is Arc);
         };

         foreach (var boundary in boundaries)
         {
            copied.Intersect(boundary, true, crossedPoints);
            foreach (Intersection intersect in crossedPoints)
            {
               // Each hit is converted to a station from Segment1 and its parameter T1; TrimLine
               // and ExtendLine compare these values against 0 and the line length.
               stationings.Add(intersect.Segment1.Station(intersect.T1));
            }
         }

         // Sorting lets TrimLine cut the line from start to end in one pass.
         stationings.Sort();
         return stationings;
      }

      /// <summary>
      /// Splits the line at its interior cut stations into consecutive pieces and removes each
      /// piece that holds a crossed point. Stations outside the line, or within 0.00001 of the
      /// previous cut, the start or the end, are skipped, so they never produce empty pieces. E.g.
      /// length 10 with stations -1, 3, 7 and 10 gives pieces 0–3, 3–7 and 7–10.
      /// </summary>
      private LineAddedResult TrimLine(List<double> stations, EntityWithCrossedPoints line, out TrimExtendData trimExtend)
      {
         PolySeg polySeg;
         double lineLength;
         bool hasBoundaryAtLineEnd;
         List<(double startStation, double endStation)> availableList;
         double passed;

         trimExtend = null;
         polySeg = ((IHorizontalPolyseg)line.Entity).ComputePolySeg();
         lineLength = polySeg.ComputeStationing();
         // Records whether a boundary meets the line at either end; this later separates
         // AlreadyDone from NoIntersectionToExtendTo and decides whether a closed line's seam
         // joins two pieces.
         hasBoundaryAtLineEnd = stations.Any(x => Math.Abs(x) <= 0.1 / OneMillimeterToInchModule || Math.Abs(x - lineLength) <= 0.1 / OneMillimeterToInchModule);

         availableList = new List<(double startStation, double endStation)>();
         passed = 0.0d;
         foreach (double startStation in stations.OrderBy(x => x))
         {
            if (startStation - passed <= 0.1 / OneMillimeterToInchModule) continue;
            if (lineLength - startStation <= 0.1 / OneMillimeterToInchModule) continue;

            availableList.Add((passed, startStation));
            passed = startStation;
         }

         availableList.Add((passed, lineLength));

         var tempTrimRanges = new List<TrimExtendData.TrimRange>();
         foreach (Point3D crossedPoint in line.CrossedPoints)
         {
            if (!polySeg.FindPointFromPoint(crossedPoint, out Point3D nearestPoint, out double crossStation)) continue;

            // Bounds are inclusive, so a crossed point lying exactly on a cut selects both
            // neighbouring pieces; a piece already chosen, matched by its start station, is not
            // added twice.
            foreach (var tempAvailable in availableList.Where(a => a.startStation <= crossStation && a.endStation >= crossStation))
            {
               if (!tempTrimRanges.Any(t => Math.Abs(t.StartStation - tempAvailable.startStation) < 0.1 / OneMillimeterToInchModule))
               {
                  tempTrimRanges.Add(new TrimExtendData.TrimRange(tempAvailable.startStation, tempAvailable.endStation));
               }
            }
         }

         // On a closed line a range touching one end continues at the other end.
         if (((IHorizontalPolyseg)line.Entity).ComputePolySeg().IsClosed)
         {
            // This applies only when no boundary lies at the seam. E.g. a closed line of length 10
            // cut at 3 and 7, with a crossed point at 1, selects 0–3 and then adds 7–10.
            if (!hasBoundaryAtLineEnd)
            {
               var hasBoundarySideZero = tempTrimRanges.Any(x => x.StartStation <= 0.1 / OneMillimeterToInchModule);
               var hasBoundarySideLine = tempTrimRanges.Any(x => Math.Abs(x.EndStation - lineLength) < 0.1d / OneMillimeterToInchModule);

               if (hasBoundarySideZero && !hasBoundarySideLine)
               {
                  tempTrimRanges.Add(
                     new TrimExtendData.TrimRange(availableList.Last().startStation, availableList.Last().endStation));
               }

               if (!hasBoundarySideZero && hasBoundarySideLine)
               {
                  tempTrimRanges.Add(
                     new TrimExtendData.TrimRange(availableList.First().startStation, availableList.First().endStation));
               }
            }
         }

         // When every piece would be removed, the longest one is kept so the line does not vanish.
         // E.g. pieces 0–3, 3–7 and 7–10 all chosen leaves 3–7.
         if (availableList.Count == tempTrimRanges.Count)
         {
            tempTrimRanges = tempTrimRanges.OrderBy(x => x.EndStation - x.StartStation).ToList();
            tempTrimRanges.RemoveAt(tempTrimRanges.Count - 1);
         }

         tempTrimRanges = tempTrimRanges.OrderBy(x => x.StartStation).ToList();
         // Having nothing to remove gives AlreadyDone when a boundary sits on an end, and
         // NoIntersectionToExtendTo otherwise.
         if (!tempTrimRanges.Any())
         {
            if (hasBoundaryAtLineEnd)
            {
               return LineAddedResult.AlreadyDone;
            }

            return LineAddedResult.NoIntersectionToExtendTo;
         }

         trimExtend = new TrimExtendData(line.Entity, tempTrimRanges);
         return LineAddedResult.Success;
      }
      /// <summary>
      /// Extends the ends marked by the crossed points to the nearest boundary beyond each. Here a
      /// point at or before half the length marks the start and any later point marks the end.
      /// Points whose projection fails are ignored, and when none marks an end both ends are tried.
      /// </summary>
      private LineAddedResult ExtendLine(List<double> stationings, EntityWithCrossedPoints line, out TrimExtendData extendData)
      {
         PolySeg polySeg;
         double lineLength;
         bool crossedPointAtStart;
         bool crossedPointAtEnd;
         bool reachesBoundary;
         double distanceToStart;
         double distanceToEnd;

         extendData = null;
         polySeg = ((IHorizontalPolyseg)line.Entity).ComputePolySeg();
         lineLength = polySeg.ComputeStationing();
         crossedPointAtStart = crossedPointAtEnd = false;
         foreach (Point3D crossedPoint in line.CrossedPoints)
         {
            if (polySeg.FindPointFromPoint(crossedPoint, out Point3D overlapedPoint, out double overlappedStaion))
            {
               if (overlappedStaion <= lineLength / 2)
               {
                  crossedPointAtStart = true;
               }
               else
               {
                  crossedPointAtEnd = true;
               }
            }
         }

         if (!crossedPointAtStart && !crossedPointAtEnd)
         {
            crossedPointAtStart = crossedPointAtEnd = true;
         }

         reachesBoundary = false;
         distanceToStart = double.NaN;
         distanceToEnd = double.NaN;
         // A station within 0.00001 of an end means the line already touches a boundary there, and
         // stations inside the line are ignored. For the rest, the smallest distance past each
         // marked end wins. E.g. length 10 with only the start marked and stations -4, -1.5 and 12
         // gives distanceToStart = 1.5 and no end extension.
         foreach (double station in stationings)
         {
            if (Math.Abs(station) <= 0.1 / OneMillimeterToInchModule || Math.Abs(station - lineLength) < 0.1 / OneMillimeterToInchModule)
            {
               reachesBoundary = true;
            }
            else if (crossedPointAtStart && station < 0.0d)
            {
               if (double.IsNaN(distanceToStart) || distanceToStart > Math.Abs(station))
               {
                  distanceToStart = Math.Abs(station);
               }
            }
            else if (crossedPointAtEnd && station > lineLength + 0.1 / OneMillimeterToInchModule)
            {
               if (double.IsNaN(distanceToEnd) || distanceToEnd > station - lineLength)
               {
                  distanceToEnd = station - lineLength;
               }
            }
         }

         // For a line made of one arc, the extended length is compared with the full circumference
         // as in the distance version. An arc that touches a boundary and has nothing further to
         // reach also returns BecomeCircle.
         if (polySeg.Next(polySeg.FirstSegment) == null)
         {
            if (polySeg.FirstSegment is Arc firstArc)
            {
               if (reachesBoundary)
               {
                  if (double.IsNaN(distanceToStart))
                  {
                     if (double.IsNaN(distanceToEnd))
                     {
                        return LineAddedResult.BecomeCircle;
                     }
                  }
               }

               var tempPotentialLength = lineLength;
               if (!double.IsNaN(distanceToStart)) tempPotentialLength += distanceToStart;
               if (!double.IsNaN(distanceToEnd)) tempPotentialLength += distanceToEnd;

               if (tempPotentialLength - firstArc.Radius * 2 * Math.PI > 0.0d)
               {
                  return LineAddedResult.BecomeCircle;
               }
            }
         }

         // An end with no boundary beyond it keeps NaN, meaning no extension there.
         if (!double.IsNaN(distanceToStart) || !double.IsNaN(distanceToEnd))
         {
            extendData = new TrimExtendData(line.Entity, distanceToStart, distanceToEnd);
            return LineAddedResult.Success;
         }

         if (reachesBoundary)
         {
            return LineAddedResult.AlreadyDone;
         }

         return LineAddedResult.NoIntersectionToExtendTo;
      }

      /// <summary>
      /// Yields the successful data of all Add calls on this instance, in the order it was added.
      /// </summary>
      public IEnumerator<TrimExtendData> GetEnumerator()
      {
         return this.trimExtendDataList.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return this.GetEnumerator();
      }

      /// <summary>
      /// Result for one line, built either with trim ranges, which leaves ExtendData null, or with
      /// start and end extensions, which leaves TrimRanges null. Readers must therefore check which
      /// one the producing call set.
      /// </summary>
      public class TrimExtendData
      {
         private readonly IReadOnlyList<TrimRange> trimRanges;
         private readonly ExtendLength extend;
         private readonly ISnapIn targetLine;

         public TrimExtendData(ISnapIn targetLine, double startExtend, double endExtend)
         {
            this.targetLine = targetLine;
            this.extend = new ExtendLength(startExtend, endExtend);
         }
         public TrimExtendData(ISnapIn targetLine, List<TrimRange> trimRanges)
         {
            this.targetLine = targetLine;
            this.trimRanges = trimRanges;
         }

         public IReadOnlyList<TrimRange> TrimRanges => this.trimRanges;
         public ExtendLength ExtendData => this.extend;
         public ISnapIn TargetLine => this.targetLine;

         /// <summary>
         /// A piece to remove, given in stations from the line's start; every producer here builds
         /// it with StartStation not above EndStation.
         /// </summary>
         public class TrimRange
         {
            public TrimRange(double startStation, double endStation)
            {
               this.StartStation = startStation;
               this.EndStation = endStation;
            }

            public double StartStation { get; private set; }
            public double EndStation { get; private set; }
         }
         /// <summary>
         /// Length to add at each end; NaN means that end stays as it is.
         /// </summary>
         public class ExtendLength
         {
            public ExtendLength(double startEndtendLength, double endExtendLength)
            {
               this.StartExtend = startEndtendLength;
               this.EndExtend = endExtendLength;
            }

            public double StartExtend { get; private set; }
            public double EndExtend { get; private set; }
         }
      }

      /// <summary>
      /// A line together with the points given for it; those points choose which end or piece is
      /// changed.
      /// </summary>
      public class EntityWithCrossedPoints
      {
         private readonly ISnapIn entity;
         private readonly List<Point3D> crossedPoints;

         public EntityWithCrossedPoints(ISnapIn entity, List<Point3D> crossedPoints)
         {
            this.entity = entity;
            // Undefined points are dropped once here, so every check on CrossedPoints sees only
            // defined points; a null list makes the LINQ call throw.
            this.crossedPoints = crossedPoints.Where(x => x.IsUndefined == false).ToList();
         }

         public ISnapIn Entity => this.entity;
         public List<Point3D> CrossedPoints => this.crossedPoints;
      }

      /// <summary>
      /// Status recorded for each line by the Add methods; an alias name compares equal to the
      /// member it is set to.
      /// </summary>
      public enum LineAddedResult
      {
         Success = 0,
         AlreadyDone = 1,
         DoesNotIntersect = 2,
         NoIntersectionToExtendTo = 3,
         NoPolySeg = 4,
         NoLengthToTrim = 5,
         ShorterThanDistance = 6,
         NotSupport = 7,
         Closed = 8,
         NoCrossedPoint = 9,
         BecomeCircle = 10,
         // The names the command helper reads the same results by.
         AlreadyIntersects = AlreadyDone, NotIntersect = DoesNotIntersect, EntityDoesNotSupportTrimExtend = NotSupport, LineIsClosed = Closed, EntityIsZeroLength = NoLengthToTrim,
      }
   }
}
