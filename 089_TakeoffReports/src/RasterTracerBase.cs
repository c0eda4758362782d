/*
 * Traces a colored line in a raster image, starting from a picked point, and turns it into vector
 * geometry: a fitted straight line with thickness, or a PolySeg that follows the stroke through
 * bends. Every probe reads pixels through GetPixel, which flips Y so that the image's bottom row
 * is y = 0, and classifies them with IsLineColor against the background color. GetTopAndBottom
 * does the one-pixel-step walks that most other methods build on. GetBestRasterLine fits the
 * straight line, CreatePolySegFromRaster follows the stroke, and the splice, merge and trim
 * helpers join the traced pieces. SetImage must be called before any method that reads pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;

namespace Takeoff.Reports {
	/// <summary>
	/// Holds the loaded bitmap and the tracing settings, shared by every probe; none of its state
	/// is synchronized across threads.
	/// </summary>
	public class RasterTracerBase {
		/// <summary>
		/// Stays null until SetImage is called; HasImage reports whether it has been set.
		/// </summary>
		protected Bitmap m_Bitmap;
		/// <summary>
		/// Half-width, in radians, of the fan of directions FindBestDirection tries on each side of
		/// the current direction.
		/// </summary>
		protected const double m_limitAngle = 0.4363323129985824;
		/// <summary>
		/// Angular step, in radians, for the sweeps in FindBestDirection and
		/// GetSegmentThicknessInPixels.
		/// </summary>
		protected const double m_limitIncrement = 0.08726646259971647;
		/// <summary>
		/// Number of non-line pixels a walk tolerates before it counts as leaving the line. The
		/// default of 3 bridges small gaps such as scan noise or dashes.
		/// </summary>
		protected int m_SkipPixels = 3;

		protected static string m_Version = String.Empty;

		/// <summary>
		/// Only R, G and B are compared in IsBackgroundColor, so the alpha value here has no
		/// effect.
		/// </summary>
		protected Color m_BackgroundColor = Color.White;

		/// <summary>
		/// Tells the tracer why a walk stopped: LineEnded means the stroke faded out or left the
		/// image, and Intersection means another stroke crossed or widened it.
		/// </summary>
		private enum RasterEndType {
			Unknown = 0,
			LineEnded = 1,
			Intersection = 2,
		}

		#region Public Methods

		public RasterTracerBase() {
		}

		public bool HasImage {
			get { return m_Bitmap != null; }
		}

		public int SkipPixels {
			get {
				return m_SkipPixels;
			}
			set {
				m_SkipPixels = value;
			}
		}

		public Color BackgroundColor {
			get {
				return m_BackgroundColor;
			}
			set {
				m_BackgroundColor = value;
			}
		}

		public static string Version {
			get {
				return m_Version;
			}
		}

		/// <summary>
		/// Loads a new bitmap and replaces any earlier one. Later probes read this bitmap.
		/// </summary>
		public void SetImage(string sFilename) {
			m_Bitmap = new Bitmap(sFilename);
		}

		// pt1, pt2, length, and thickness are in the image coordinate system
		public bool GetBestRasterLine(Point3D pickPoint, Color color,
			out Point3D pt1, out Point3D pt2, out double length, out double thickness, out Point3D centerPoint) {

			centerPoint = new Point3D();
			length = thickness = 0.0;

			double dtemp;

			// Moves the pick to the middle of the narrowest cross-section through it, which
			// centers it in the stroke before the direction search starts.
			Point3D initialNode = GetEndOfRasterLine(pickPoint, color, out dtemp);

			// With findMax set, the widest run through the point is taken as the stroke's
			// direction. pt1 and pt2 are that run's ends and length is its pixel extent.
			if(!ProcessInitialSegment(initialNode, color, true, out pt1, out pt2, out length))
				return false;

			Point3D[] lineArray = new Point3D[10]; // For parallel lines
			Point3D[] pt1Array = new Point3D[10];
			Point3D[] pt2Array = new Point3D[10];
			double[] deltaArray = new double[10];
			bool[] usedArray = new bool[10];

			double dStartAngle = GetAngle(pt1, pt2);
			double dMidAngle = dStartAngle + Math.PI / 2;

			double dLineIncrement = length / 4.0;

			// Measure the width across a row of points along the initial segment
			double dDeltaPixelsTotal = 0.0;

			// Samples begin a quarter of the run from pt1 and are spaced length/20 apart. For
			// length 40 they fall at 10, 12, ... 28, so they stay in the run's middle, away from
			// its ends.
			for(int i=0; i<10; i++) {
				double dAngleIncrement = length / 2.0 / 10.0;
				Line2D.Traverse(pt1, dStartAngle, dLineIncrement + i * dAngleIncrement, out lineArray[i]);
				GetTopAndBottom(lineArray[i], color, dMidAngle, m_SkipPixels,
					out pt1Array[i], out pt2Array[i], out deltaArray[i]);
				dDeltaPixelsTotal += deltaArray[i];
			}

			// The divisor is fixed at 10, so a sample with zero width still pulls the average
			// down.
			double dDeltaPixelsAve = dDeltaPixelsTotal / 10.0;

			// Rejects outlier samples, such as one taken where another stroke crosses. With a mean
			// of 5, only widths strictly between 1.5 and 8.5 are kept.
			for(int i=0; i<10; i++) {
				if(Math.Abs(deltaArray[i] - dDeltaPixelsAve) < 0.7 * dDeltaPixelsAve)
					usedArray[i] = true;
				else
					usedArray[i] = false;
			}

			List<Point3D> pts = new List<Point3D>();
			for(int i=0; i<10; i++) {
				if(usedArray[i])
					pts.Add(pt1Array[i]);
			}
			// Fits a line through the kept samples' edge points on one side. Its direction
			// replaces the first-guess direction of the stroke.
			BestFitLine.CalculateBestFitLine(pts, out Point3D start1, out Point3D start2,
				out List<double> knots, out double dFit,
				null, 0);

			dStartAngle = GetAngle(start1, start2);
			pts.Clear();
			for(int i=0; i<10; i++) {
				if(usedArray[i])
					pts.Add(pt2Array[i]);
			}
			// Fits the edge points on the other side; that direction is compared with the first
			// side's in the next step.
			BestFitLine.CalculateBestFitLine(pts, out Point3D end1, out Point3D end2, out knots, out dFit, null, 0);

			double dEndAngle = GetAngle(end1, end2);

			// flip the end angle if it points the other way
			if(Math.Abs(dStartAngle - dEndAngle) > Math.PI / 2) {
				dEndAngle = NormalizeAngle(dEndAngle + Math.PI);
			}

			// The perpendicular to the mean of the two edge directions gives a better
			// cross-section than the first guess for the second round of measurements.
			dMidAngle = (dStartAngle + dEndAngle) / 2.0;

			dMidAngle += Math.PI / 2;

			// Measure again across the averaged direction
			dDeltaPixelsTotal = 0.0;
			// Reuses the same sample centers, so only the measuring direction changes between the
			// two rounds.
			for(int i=0; i<10; i++) {
				GetTopAndBottom(lineArray[i], color, dMidAngle, m_SkipPixels,
					out pt1Array[i], out pt2Array[i], out deltaArray[i]);
				dDeltaPixelsTotal += deltaArray[i];
			}

			dDeltaPixelsAve = dDeltaPixelsTotal / 10.0;

			for(int i=0; i<10; i++) {
				if(Math.Abs(deltaArray[i] - dDeltaPixelsAve) < 0.7 * dDeltaPixelsAve)
					usedArray[i] = true;
				else
					usedArray[i] = false;
			}

			pts.Clear();
			for(int i=0; i<10; i++) {
				if(usedArray[i])
					pts.Add(pt1Array[i]);
			}
			BestFitLine.CalculateBestFitLine(pts, out start1, out start2, out knots, out dFit, null, 0);

			dStartAngle = GetAngle(start1, start2);
			pts.Clear();
			for(int i=0; i<10; i++) {
				if(usedArray[i])
					pts.Add(pt2Array[i]);
			}
			BestFitLine.CalculateBestFitLine(pts, out end1, out end2, out knots, out dFit, null, 0);

			dEndAngle = GetAngle(end1, end2);

			// flip the end angle if it points the other way
			if(Math.Abs(dStartAngle - dEndAngle) > Math.PI / 2) {
				dEndAngle = NormalizeAngle(dEndAngle + Math.PI);
			}

			// Fit a line through the centers of the measurements
			for(int i=0; i<10; i++) {
				if(usedArray[i])
					lineArray[i] = GetMidpoint(pt1Array[i], pt2Array[i]);
			}
			pts.Clear();
			for(int i=0; i<10; i++) {
				if(usedArray[i])
					pts.Add(lineArray[i]);
			}
			// The fit through the sample midpoints gives the stroke's centerline, which fixes both
			// centerPoint and the final direction.
			BestFitLine.CalculateBestFitLine(pts, out Point3D dLine1, out Point3D dLine2, out knots, out dFit, null, 0);

			double dAngle = GetAngle(dLine1, dLine2);
			if(Math.Abs(dStartAngle - dAngle) > Math.PI / 2) {
				dAngle = NormalizeAngle(dAngle + Math.PI);
			}
			// The centerline direction counts twice and each edge direction once. For edge angles
			// of 1.0 and 1.2 and a center angle of 1.1, the result is 1.1.
			double dLineAngle = (dStartAngle + dEndAngle + 2.0 * dAngle) / 4.0;

			length = Line2D.Length(ref dLine1, ref dLine2);
			// The pick point's parameter along the fitted centerline, scaled by the line's length,
			// places centerPoint level with the pick but on the stroke's center.
			double dMidpointX = Line2D.TAtPoint(ref dLine1, ref dLine2, ref pickPoint, 1.0E-06);
			Line2D.Traverse(dLine1, dAngle, dMidpointX * length, out centerPoint);

			// Compute the final width
			dDeltaPixelsTotal = 0;
			int nCounter = 0;
			double dMaxDelta = 0;
			for(int i=0; i<10; i++)
			{
				if(usedArray[i])
				{
					dDeltaPixelsTotal += deltaArray[i];
					nCounter++;
					if(deltaArray[i] > dMaxDelta) 
						dMaxDelta = deltaArray[i];
				}
			}
			// Only kept samples count here. Their average width steers the walks to the ends,
			// while the widest kept sample is reported as the thickness.
			dDeltaPixelsAve = dDeltaPixelsTotal / nCounter;

			// Walks from the center both ways along the blended direction, so pt1 and pt2 become
			// the stroke's real ends rather than the sampled run's ends.
			GetStartOfRasterLine(dDeltaPixelsAve, centerPoint, dLineAngle, color, out pt1);
			GetStartOfRasterLine(dDeltaPixelsAve, centerPoint, dLineAngle + Math.PI, color, out pt2);
			thickness = dMaxDelta;

			// Length is recomputed from the walked ends and replaces the fitted centerline's
			// length.
			length = Line2D.Length(ref pt1, ref pt2);

			return true;
		}

		/// <summary>
		/// Compares the raw coordinates before any truncation to int, so X = -0.5 is treated as
		/// outside even though casting it would give 0.
		/// </summary>
		public bool IsPointInImage(Point3D point) {
			if(point.X < 0)
				return false;
			if(point.Y < 0)
				return false;
			if(point.Y >= m_Bitmap.Height)
				return false;
			if(point.X >= m_Bitmap.Width)
				return false;
			return true;
		}

		/// <summary>
		/// Flips Y so callers work with y = 0 at the bottom row. With a height of 100, y = 0 writes
		/// row 99.
		/// </summary>
		public void PutPixel(int x, int y, Color color) {
			m_Bitmap.SetPixel(x, m_Bitmap.Height - y -  1, color);
		}

		/// <summary>
		/// Uses the same Y flip as PutPixel, so every probe in this class reads in bottom-up
		/// coordinates.
		/// </summary>
		public Color GetPixel(int x, int y) {
			return m_Bitmap.GetPixel(x, m_Bitmap.Height - y - 1);
		}

		public bool IsBackgroundColor(Color color) {
			if(color.R == m_BackgroundColor.R &&
				color.G == m_BackgroundColor.G &&
				color.B == m_BackgroundColor.B)
				return true;
			return false;
		}

		/// <summary>
		/// Returns null when no straight line can be found at the pick. thickness comes from
		/// GetBestRasterLine and also sets the tracing width.
		/// </summary>
		public PolySeg GetRasterPolySeg(Point3D pickPoint, Color color, PolySeg orig, out double thickness) {
			thickness = 0.0;

			if(!GetBestRasterLine(pickPoint, color,
				out Point3D pt1, out Point3D pt2,
				out double length, out thickness,
				out Point3D centerPoint))
				return null;
			double angle = GetAngle(pt1, pt2);
			PolySeg segment1 = CreatePolySegFromRaster(thickness,
				centerPoint, angle, color, orig);

			// A polyseg without length is no line
			if(segment1.Length() < 1.0E-06)
				segment1 = null;

			PolySeg segment2 = null;

			// Try creating another raster line in the opposite direction
			if(segment1 == null || !segment1.IsClosed)
				segment2 = CreatePolySegFromRaster(thickness,
					centerPoint, angle + Math.PI, color, orig);

			if(segment1 != null && segment1.IsClosed)
				return segment1;
			if(segment2 != null) {
				// A polyseg without length is no line
				if(segment2.Length() < 1.0E-06)
					return segment1;
				if(segment2.IsClosed)
					return segment2;
			}
			// When both open traces exist, they run away from the shared center in opposite
			// directions and are spliced into one.
			if(segment1 != null && segment2 != null)
				return SplicePolySegs(segment1, segment2);
			if(segment1 != null)
				return segment1;
			return segment2;
		}

		/// <summary>
		/// Returns null unless both pieces are present and open. When they don't cross, the nearest
		/// ends are joined instead.
		/// </summary>
		public PolySeg SplicePolySegs(PolySeg poly1, PolySeg poly2) {
			if(poly1 == null || poly2 == null)
				return null;

			if(poly1.IsClosed || poly2.IsClosed)
				return null;

			// Make the longer one the main vector
			PolySeg polyMain;
			PolySeg polyReverse;
			double len = poly1.Length();
			double lenR = poly2.Length();
			if(len >= lenR) {
				polyMain = poly1;
				polyReverse = poly2;
			}
			else {
				polyMain = poly2;
				polyReverse = poly1;
			}

			if(!FindPolySegIntersection(polyMain, polyReverse,
				out double intersectSta, out Point3D intersectPoint))
				return MergePolySegs(poly1, poly2);

			// Searching the reversed clone finds the first crossing from the main piece's other
			// end, so the crossing can be taken from either side.
			PolySeg polyNew = polyMain.Clone() as PolySeg;
			polyNew.Reverse();
			FindPolySegIntersection(polyNew, polyReverse,
				out double intersectStaR, out Point3D intersectPoint2);
			Point3D breakPoint;
			// The direction whose first crossing lies farther along is kept, which leaves more of
			// the main piece when it is trimmed at the break point.
			if(intersectSta >= intersectStaR) {
				breakPoint = intersectPoint;
			}
			else {
				breakPoint = intersectPoint2;
				polyMain = polyNew;
			}
			TrimPolySeg(polyMain, breakPoint);
			// The other piece is cut at the break point, and its longer part is appended to the
			// trimmed main piece. Both inputs may be changed in place.
			PolySeg polyRemnants = SplitPolySeg(polyReverse, breakPoint);
			double dLen3 = polyReverse.Length();
			double dLen2 = 0.0;
			if(polyRemnants != null)
				dLen2 = polyRemnants.Length();

			if(dLen3 >= dLen2) {
				MergePolysWithoutIntersection(polyMain, polyReverse);
			}
			else {
				MergePolysWithoutIntersection(polyMain, polyRemnants);
			}

			return polyMain;
		}

		// this method finds the first intersection between the two polysegs
		public bool FindPolySegIntersection(PolySeg poly1, PolySeg poly2,
			out double station, out Point3D intersectPoint) {
			station = 0;
			intersectPoint = new Point3D();

			// A piece with fewer than two nodes has no segments, so it cannot cross anything.
			if(poly1.NumberOfNodes < 2 || poly2.NumberOfNodes < 2)
				return false;

			Intersections intersections = new Intersections();
			if(!poly1.Intersect(poly2, intersections))
				return false;

			// skip the intersections at the ends of the first polyseg
			List<Intersection> list = new List<Intersection>();
			double dTolerance = 1.0E-06;
			foreach(Intersection intersection in intersections) {
				Point3D point1 = poly1.FirstNode.Point;
				Point3D point2 = intersection.Point;
				if(Line2D.Length(ref point1, ref point2) < dTolerance)
					continue;
				point1 = poly1.LastNode.Point;
				if(Line2D.Length(ref point1, ref point2) < dTolerance)
					continue;
				list.Add(intersection);
			}

			if(list.Count == 0)
				return false;

			// NaN marks that no station has been taken yet, so the first remaining crossing always
			// wins the first comparison.
			station = double.NaN;

			foreach(Intersection intersection in list) {
				// The station comes from the crossing's Segment1 at T1; the smallest one becomes
				// the first crossing along poly1.
				var dIntersectionStationN = intersection.Segment1.Station(intersection.T1);
				if(double.IsNaN(station) || dIntersectionStationN < station) {
					station = dIntersectionStationN;
					intersectPoint = intersection.Point;
				}
			}

			return true;
		}

		public PolySeg SplitPolySegWithPickPoint(PolySeg poly, Point3D crossPoint, Point3D pickPoint) {
			if(poly == null)
				return null;

			// The split changes poly in place, so poly keeps the part before crossPoint and
			// polyNew gets the part after it.
			PolySeg polyNew = SplitPolySeg(poly, crossPoint);

			if(polyNew == null)
				return poly;

			poly.FindPointFromPoint(pickPoint, out Segment seg, out double d1,
				out Point3D p1, out double d2, out Vector3D v3,
				out double dDistC, out Side side);

			polyNew.FindPointFromPoint(pickPoint, out seg, out d1,
				out p1, out d2, out v3, out double dDistNew, out side);

			// keep the part that is closer to the pick point
			if(dDistC <= dDistNew)
				return poly;

			return polyNew;
		}

		public PolySeg JoinPolySegsTol(PolySeg main, PolySeg picked, Point3D pickPoint, double tol) {
			// we want to connect the poly seg on the tip with one of its neighbors
			picked.FindPointFromPoint(main.FirstNode.Point,
				out Segment seg, out double t, out Point3D v1,
				out double dist2P, out Vector3D v3, out double dist2S, out Side side);
			picked.FindPointFromPoint(main.LastNode.Point,
				out seg, out t, out Point3D v2,
				out dist2P, out v3, out double dist2E, out side);

			Point3D breakPoint1;
			double otherDist = 0.0;
			Point3D breakPoint2;

			// The start end is tried first. When neither end is within tol the pieces are too far
			// apart to join, and null is returned.
			if(dist2S <= tol) {
				breakPoint1 = v1;
				otherDist = dist2E;
				breakPoint2 = v2;
			}
			else if(dist2E <= tol) {
				breakPoint1 = v2;
				otherDist = dist2S;
				breakPoint2 = v1;
			}
			else
				return null;

			// cut the picked polyseg at the ends of the main one
			PolySeg polySplit = SplitPolySegWithPickPoint(picked, breakPoint1, pickPoint);
			// Checking the second end cuts picked on both sides only when main meets it at both
			// ends, such as a short piece bridging a gap in a longer trace.
			if(otherDist < tol)
				polySplit = SplitPolySegWithPickPoint(polySplit, breakPoint2, pickPoint);

			polySplit = MergePolySegs(main, polySplit);

			return polySplit;
		}

		// Creates a new polyseg containing the part of the original after the given point.
		public PolySeg SplitPolySeg(PolySeg original, Point3D point) {
			// Break places a node at the point and reports the segment that starts there. Returns
			// null when the point can't be placed on the piece.
			if(!original.Break(point, true, out Segment segHead, out Point3D ptBreak))
				return null;

			// Clears the break flag on the new node before Split cuts the piece at that node.
			segHead.Node.BreakNode = false;

			if(!original.Split(segHead.Node, out PolySeg polyNew))
				return null;

			// make sure the original still ends at our breakpoint
			original.Add(ptBreak);

			return polyNew;
		}
		#endregion

		#region Private Helpers

		/// <summary>
		/// Returns the direction from a to b in [0, 2π), measured from +X. For a = (0,0) and b =
		/// (0,-1), acos gives π/2 and the negative Y turns it into 3π/2. Points closer than 1e-6
		/// give 0.
		/// </summary>
		private double GetAngle(Point3D a, Point3D b) {
			Point3D diff = new Point3D();
			diff.X = b.X - a.X;
			diff.Y = b.Y - a.Y;

			double mag = Math.Sqrt((diff.X * diff.X + diff.Y * diff.Y));

			if(mag < 1.0E-06)
				return 0.0;

			double ret = diff.X / mag;
			// Rounding can push the cosine slightly past ±1, where Acos would return NaN, so it is
			// clamped first.
			if(ret > 1.0)
				ret = 0;
			else if(ret < -1.0)
				ret = Math.PI;
			else
				ret = Math.Acos(ret);

			if(diff.Y < 0)
				ret = 2 * Math.PI - ret;

			return ret;
		}

		private Point3D GetMidpoint(Point3D a, Point3D b) {
			Point3D ret = new Point3D();
			ret.X = (a.X + b.X) / 2.0;
			ret.Y = (a.Y + b.Y) / 2.0;

			// Z is averaged only when both points are 3D; otherwise the result keeps Point3D's
			// default Z.
			if(a.Is3D && b.Is3D)
				ret.Z = (a.Z + b.Z) / 2.0;

			return ret;
		}

		/// <summary>
		/// The narrowest cross-section runs across the stroke, so its midpoint is the stroke's
		/// center at the pick. When no direction finds line pixels, the input point is returned
		/// unchanged, and width receives the narrowest cross-section's width.
		/// </summary>
		private Point3D GetEndOfRasterLine(Point3D point, Color color, out double width) {
			width = 0.0;
			if(!ProcessInitialSegment(point, color, false,
				out Point3D up, out Point3D down, out width)) {
				return point;
			}

			return GetMidpoint(up, down);
		}

		/// <summary>
		/// Tries directions from 0 to just under π in steps of π/12, since a direction and its
		/// opposite give the same walk. findMax picks the widest walk, along the stroke, and
		/// otherwise the narrowest, across it. Returns false when no direction found any line
		/// pixels.
		/// </summary>
		private bool ProcessInitialSegment(Point3D point, Color color, bool findMax,
			out Point3D top, out Point3D bottom, out double width) {
			double angle = 0;
			double increment = Math.PI / 12;
			double best = findMax ? 0 : double.MaxValue;

			Point3D bestTop = new Point3D();
			Point3D bestBottom = new Point3D();

			for(; angle < Math.PI; angle += increment) {
				double measured;
				// Only walks that found line pixels take part, so a zero width can't win the
				// narrowest search.
				if(GetTopAndBottom(point, color, angle, m_SkipPixels, out top, out bottom, out measured))
					if(findMax && measured > best ||
						!findMax && measured < best) {
						best = measured;
						bestTop = top;
						bestBottom = bottom;
					}
			}

			if(findMax && best > 0 || !findMax && best < double.MaxValue) {
				width = best;
				top = bestTop;
				bottom = bestBottom;
				return true;
			}

			top = new Point3D();
			bottom = new Point3D();
			width = 0.0;

			return false;
		}

		// Walks from the point in both directions along the angle while the pixels
		// have the line color, allowing gaps of up to skipPixels.
		private bool GetTopAndBottom(Point3D point, Color color, double angle, int skipPixels,
			out Point3D top, out Point3D bottom, out double width) {
			double dist = 0;
			double topDist = 0;
			double bottomDist = 0;
			int gap = 0;

			top = point;
			bottom = point;

			// Checks whether the starting pixel is on the line. When it isn't, both walks start
			// with one miss already counted.
			Color pixel = GetPixel((int)point.X, (int)point.Y);
			bool onLine = IsLineColor(pixel, color);

			gap = onLine ? 0 : 1;
			dist = 1.0;
			while(true) {
				Line2D.Traverse(point, angle, dist, out Point3D next);
				if(!IsPointInImage(next)) {
					// At the image edge the pending misses are subtracted too, so width doesn't
					// count the off-line pixels before the edge.
					topDist = dist - gap;
					break;
				}
				pixel = GetPixel((int)next.X, (int)next.Y);
				if(IsLineColor(pixel, color)) {
					gap = 0;
					top = next;
				}
				else {
					// A walk ends on the miss after skipPixels+1 misses in a row. With a skip of
					// 3, a line pixel at distance 2 and misses from 3 onward, it stops at distance
					// 7 with gap 4, giving a topDist of 3.
					if(gap > skipPixels) {
						topDist = dist - gap;
						break;
					}
					gap++;
				}
				dist += 1.0;
			}

			gap = onLine ? 0 : 1;
			dist = 1.0;
			while(true) {
				Line2D.Traverse(point, angle + Math.PI, dist, out Point3D next);
				if(!IsPointInImage(next)) {
					bottomDist = dist - gap;
					break;
				}
				pixel = GetPixel((int)next.X, (int)next.Y);
				if(IsLineColor(pixel, color)) {
					gap = 0;
					bottom = next;
				}
				else {
					if(gap > skipPixels) {
						bottomDist = dist - gap;
						break;
					}
					gap++;
				}
				dist += 1.0;
			}

			// Each side's distance counts the start pixel, so one copy is removed when both sides
			// found line pixels. Three on each side gives 5, the pixels from -2 to +2.
			width = topDist + bottomDist;
			if(topDist > 0 && bottomDist > 0)
				width -= 1.0;

			return width > 0;
		}

		// Finds the first pixel that is not background along the angle
		private bool FindOptimizedPoint(Point3D start, double angle, double maxDist, out Point3D found) {
			found = new Point3D();

			// Steps from the start at whole-pixel distances up to maxDist and returns the first
			// pixel that isn't background. The start point itself is checked at distance 0.
			for(double dist = 0.0; dist <= maxDist; dist += 1.0) {
				Line2D.Traverse(start, angle, dist, out Point3D point);
				if(IsPointInImage(point) == false)
					return false;
				Color pixel = GetPixel((int)point.X, (int)point.Y);
				if(!IsBackgroundColor(pixel)) {
					found = point;
					return true;
				}
			}

			return false;
		}

		// Returns true if the line is crossed by something much wider than its thickness
		private bool GetSegmentThicknessInPixels(double thickness, Point3D point, double angle, Color color) {
			// Sweeps the directions between angle+π/18 and angle+π−π/18, skipping the narrow
			// wedges around the line's own direction, where a walk would just follow the line.
			double offset = 20 * Math.PI / 360;
			// A cross-section counts as a crossing only when it is 1.7 times the line's thickness.
			// With thickness 4 that means 6.8 pixels or more, and gaps of up to 2 are bridged.
			double minWidth = thickness * 1.7;
			double endAngle = angle + Math.PI - offset;
			int skipPixels = (int)(thickness / 2.0);

			for(double testAngle = angle + offset; testAngle <= endAngle; testAngle += m_limitIncrement) {
				double width = 0.0;
				GetTopAndBottom(point, color, testAngle, skipPixels, out Point3D top, out Point3D bottom, out width);
				if(width >= minWidth)
					return true;
			}

			return false;
		}

		// Follows the line from the start point along the angle until it ends
		private RasterEndType GetStartOfRasterLine(double thickness, Point3D start, double angle, Color color, out Point3D end) {
			double perpAngle = angle + Math.PI / 2;
			// The stroke still counts as present while its gap-tolerant width is at least a
			// quarter of the thickness and its exact width is above zero and at most twice the
			// thickness.
			double minWidth = thickness / 4.0;
			double maxWidth = thickness * 2.0;
			double dist = 0.0;
			double width = thickness;
			double exactWidth = thickness;
			// After a crossing is seen, walking continues for up to four thicknesses; if the walk
			// gets that far, the crossing point becomes the end.
			double maxGap = thickness * 4.0;
			double crossDist = 0.0;
			Point3D crossPoint = new Point3D();
			int misses = 0;
			Point3D lastPoint = start;
			RasterEndType endType;

			while(true) {
				Line2D.Traverse(start, angle, dist, out Point3D point);
				if(!IsPointInImage(point)) {
					endType = RasterEndType.LineEnded;
					break;
				}

				// Once a crossing is recorded, the costly crossing sweep is skipped for the rest
				// of the walk.
				if(crossDist > 0.0) {
					// we went too far past a crossing line
					if(dist - crossDist > maxGap) {
						endType = RasterEndType.Intersection;
						lastPoint = crossPoint;
						break;
					}
				}
				else if(GetSegmentThicknessInPixels(thickness, point, angle, color)) {
					crossDist = dist;
					crossPoint = point;
				}

				// get the thickness across the line
				// to see if we are still in the line
				GetTopAndBottom(point, color, perpAngle, m_SkipPixels, out Point3D top, out Point3D bottom, out width);
				GetTopAndBottom(point, color, perpAngle, 0, out top, out bottom, out exactWidth);
				if(width >= minWidth && exactWidth <= maxWidth && exactWidth > 0.0) {
					misses = 0;
					lastPoint = point;
				}
				else {
					// More than m_SkipPixels failed steps in a row end the walk. Zero exact width
					// or a thin section means the stroke ran out, and anything else means it
					// became too wide.
					if(misses > m_SkipPixels) {
						if(exactWidth == 0.0 || width < minWidth)
							endType = RasterEndType.LineEnded;
						else
							endType = RasterEndType.Intersection;
						break;
					}
					misses++;
				}

				dist += 1.0;
			}

			// Walks back from the last good point to the first non-background pixel, so the end
			// lands on ink.
			if(FindOptimizedPoint(lastPoint, angle + Math.PI, dist, out Point3D found))
				end = found;
			else
				end = lastPoint;

			return endType;
		}

		/// <summary>
		/// Joins two pieces at their closest pair of ends. On a tie the earlier case wins, and the
		/// distance for case 4 isn't stored because no later case compares against it.
		/// </summary>
		public PolySeg MergePolySegs(PolySeg poly1, PolySeg poly2) {
			Point3D p1i = poly1.FirstNode.Point;
			Point3D p2i = poly2.FirstNode.Point;

			Point3D p1e = poly1.LastNode.Point;
			Point3D p2e = poly2.LastNode.Point;

			double d1 = Line2D.Length(ref p1i, ref p2i);
			double d2 = Line2D.Length(ref p1i, ref p2e);
			double d3 = Line2D.Length(ref p1e, ref p2i);
			double d4 = Line2D.Length(ref p1e, ref p2e);

			short distCase = 1;
			double tol = d1;

			if(d2 < tol) {
				distCase = 2;
				tol = d2;
			}
			if(d3 < tol) {
				distCase = 3;
				tol = d3;
			}
			if(d4 < tol) {
				distCase = 4;
			}

			PolySeg retSeg = null;

			// Each case orients the pieces so that the end joined on the first one meets the start
			// of the second. Case 1 reverses poly2 and then places it before poly1, while case 4
			// reverses poly2 and then places it after poly1.
			switch(distCase) {
				case 1:
					poly2.Reverse();
					poly2.Connect(false, poly1);
					retSeg = poly2;
					break;
				case 2:
					poly2.Connect(false, poly1);
					retSeg = poly2;
					break;
				case 3:
					poly1.Connect(false, poly2);
					retSeg = poly1;
					break;
				case 4:
					poly2.Reverse();
					poly1.Connect(false, poly2);
					retSeg = poly1;
					break;
				default:
					break;
			}

			return retSeg;
		}

		// Removes everything after the given point
		private bool TrimPolySeg(PolySeg poly, Point3D point) {
			// Break places a node at the point. The loop below then removes nodes from the end
			// back to and including that node, and the break point is added again as the new end.
			if(!poly.Break(point, true, out Segment segHead, out Point3D ptBreak))
				return false;

			bool last;
			do {
				last = ReferenceEquals(poly.LastNode, segHead.Node);
				poly.UnlinkNode(poly.LastNode);
			}
			while(!last);

			poly.Add(ptBreak);
			return true;
		}

		private bool FindSegmentIntersection(Point3D start, Point3D end, PolySeg poly, out Point3D intersectPoint) {
			intersectPoint = new Point3D();

			// Wraps the two points in a temporary one-segment PolySeg with stations computed, so
			// FindPolySegIntersection can test it against a full piece.
			PolySeg segment = new PolySeg();
			segment.Add(start);
			segment.Add(end);
			segment.ComputeStationing();

			if(!FindPolySegIntersection(segment, poly, out double station, out intersectPoint))
				return false;
			return true;
		}

		/// <summary>
		/// Follows the stroke from pickPoint in direction p, one straight stretch at a time. Each
		/// stretch ends where GetStartOfRasterLine stops and gets more center points on the way,
		/// then FindBestDirection picks the next direction. Tracing stops at orig, at a crossing of
		/// its own path, at a crossing stroke, or when the next stretch would be too short.
		/// </summary>
		private PolySeg CreatePolySegFromRaster(double thickness,
			Point3D pickPoint, double p, Color color, PolySeg orig) {
			double halfThickness = thickness / 2.0;
			long nCount = 0;
			Point3D pt2 = pickPoint;
			Point3D pt1 = new Point3D();
			bool bAdjust = true;
			PolySeg seg = new PolySeg();
			seg.Add(pickPoint);

			RasterEndType endType = GetStartOfRasterLine(thickness, pickPoint, p, color, out pt1);

			while(true) {
				// stop where we reach the original polyseg
				if(orig != null && bAdjust) {
					// Ending at the first crossing with orig keeps a trace in the opposite
					// direction from running back over the part already traced.
					if(FindSegmentIntersection(pt2, pt1, orig, out Point3D intersection)) {
						seg.Add(intersection);
						return seg;
					}
				}

				// stop where we cross ourselves
				if(seg.NumberOfNodes > 1 && bAdjust) {
					if(FindSegmentIntersection(pt2, pt1, seg, out Point3D segEnd)) {
						seg.Add(segEnd);
						return seg;
					}
				}

				// A walk that ended at another stroke stops the trace there instead of turning
				// onto that stroke.
				if(endType == RasterEndType.Intersection) {
					seg.Add(pt1);
					return seg;
				}

				double dLen = Line2D.Length(ref pt2, ref pt1);
				if(dLen < 1.0E-06)
					return seg;

				bool bShort = false;
				// A stretch shorter than one thickness is not backed off, so the corner point is
				// not moved behind the stretch's start.
				if(bAdjust && dLen < thickness)
					bShort = true;

				// back off the line thickness
				Point3D pt3;
				if(bShort)
					pt3 = pt1;
				else
					Line2D.Traverse(pt1, p + Math.PI, thickness, out pt3);

				// AdjustCenterPointFromAngle sets pt3 itself, to the centered pt1 or to a plain
				// copy of pt1. The direction is then re-aimed only when that point actually moved.
				if(AdjustCenterPointFromAngle(pt1, color, p, thickness, out pt3) & bAdjust)
					p = GetAngle(pt2, pt3);

				// add a point in the middle
				if(bAdjust) {
					Point3D pt4 = GetMidpoint(pt2, pt3);
					if(AdjustCenterPointFromAngle(pt4, color, p, thickness, out pt4)) {
						seg.Add(pt4);
						pt2 = pt4;
						p = GetAngle(pt2, pt3);
					}
				}

				// add a couple of more points
				if(bAdjust) {
					double dLen2 = Line2D.Length(ref pt3, ref pt2);
					// Tries points at four, three, two and one thickness back from pt3, and keeps
					// only those that still lie between the stretch's start and pt3, so long
					// stretches get extra points that follow a slight curve.
					for(int i = 4; i > 0; i--) {
						double dOffset = i * thickness;
						if(dOffset < dLen2) {
							Line2D.Traverse(pt3, p + Math.PI, dOffset, out Point3D pt5);
							if(AdjustCenterPointFromAngle(pt5, color, p, thickness, out pt5)) {
								seg.Add(pt5);
								pt2 = pt5;
								p = GetAngle(pt5, pt3);
							}
						}
					}
				}

				// now get the new direction
				Point3D pt6 = FindBestDirection(pt3, p, thickness, color,
					out double newLength, out double newAngle, out RasterEndType newType);

				// A new stretch shorter than 1.5 thicknesses is treated as the stroke's end, and
				// the last walked end closes the trace.
				if(newLength < thickness + halfThickness) {
					seg.Add(pt1);
					return seg;
				}

				// The cap of 1000 stretches stops the trace when a noisy image would otherwise
				// keep it turning.
				if(nCount == 1000)
					return seg;

				if(newLength <= 0.0)
					return seg;

				seg.Add(pt3);

				p = newAngle;
				endType = newType;
				pt1.X = pt6.X;
				pt1.Y = pt6.Y;
				pt2.X = pt3.X;
				pt2.Y = pt3.Y;
				bAdjust = true;

				nCount++;
			}
		}

		/// <summary>
		/// Background pixels are excluded first, so a target color close to the background still
		/// doesn't match it. Otherwise each channel must differ by less than 32: for target
		/// (0,0,255) the pixel (20,10,230) matches.
		/// </summary>
		private bool IsLineColor(Color pixel, Color color) {
			if(IsBackgroundColor(pixel))
				return false;

			if(Math.Abs(pixel.R - color.R) < 32 &&
				Math.Abs(pixel.G - color.G) < 32 &&
				Math.Abs(pixel.B - color.B) < 32)
				return true;

			return false;
		}

		/// <summary>
		/// Subtracts whole turns using Floor, so negative angles wrap upward too. For -π/2,
		/// floor(-0.25) is -1, which gives 3π/2.
		/// </summary>
		private double NormalizeAngle(double angle) {
			// makes sure that angle is between 0 and 2 PI
			return angle - (2 * Math.PI) * Math.Floor(angle / (2 * Math.PI));
		}

		/// <summary>
		/// Appends poly2 at poly1's end when either end of poly2 lies within 1e-6 of it, reversing
		/// poly2 if its last end is the one that touches. Returns false and changes nothing when
		/// neither end touches.
		/// </summary>
		private bool MergePolysWithoutIntersection(PolySeg poly1, PolySeg poly2) {
			Point3D p = poly1.LastNode.EndPoint;
			Point3D p2 = poly2.FirstNode.Point;

			if(Line2D.Length(ref p, ref p2) > 1.0E-06)
			{
				p2 = poly2.LastNode.EndPoint;
				if(Line2D.Length(ref p, ref p2) > 1.0E-06)
					return false;

				poly2.Reverse();
			}

			poly1.CopyNodes(poly1.LastNode, poly2, poly2.FirstNode, poly2.LastNode);
			return true;
		}

		// Finds the point along the angle where the line is measured most evenly on both sides
		private bool FindCenteredPoint(Point3D start, Color color, double angle, double maxDist, double thickness,
			out Point3D center) {
			center = new Point3D();

			// The range must be longer than one thickness, since a shorter one can't hold a full
			// cross-section of the stroke.
			if(maxDist <= thickness)
				return false;

			double perpAngle = angle + Math.PI / 2;
			double width = 0.0;
			// Only cross-sections within 25% of the expected thickness count. For thickness 4,
			// widths from 3 to 5 qualify.
			double maxWidth = thickness + thickness * 0.25;
			double minWidth = thickness - thickness * 0.25;
			double bestOffCenter = double.MaxValue;
			Point3D best = new Point3D();

			for(double dist = 0.0; dist < maxDist; dist += 1.0) {
				Line2D.Traverse(start, angle, dist, out Point3D point);
				GetTopAndBottom(point, color, perpAngle, 0, out Point3D top, out Point3D bottom, out width);
				if(width < minWidth)
					continue;
				if(width > maxWidth)
					continue;

				double distTop = Line2D.Length(ref point, ref top);
				double distBottom = Line2D.Length(ref point, ref bottom);
				double offCenter = Math.Abs(distTop - distBottom);
				// An equal offset replaces the earlier best, so among equally centered points the
				// farthest one wins.
				if(offCenter > bestOffCenter)
					continue;

				bestOffCenter = offCenter;
				best = point;
			}

			if(bestOffCenter < double.MaxValue) {
				center = best;
				return true;
			}

			return false;
		}

		private bool AdjustCenterPointFromAngle(Point3D point, Color color, double angle, double thickness,
			out Point3D center) {
			center = new Point3D() { X = point.X, Y = point.Y };

			double perpAngle = angle + Math.PI / 2;
			// Accepts cross-sections within 50% of the thickness; for thickness 4, widths from 2
			// to 6.
			double maxWidth = thickness + thickness * 0.5;
			double minWidth = thickness - thickness * 0.5;

			if(!GetTopAndBottom(point, color, perpAngle, 0, out Point3D top, out Point3D bottom, out double width))
				return false;

			if(width < minWidth || width > maxWidth)
				return false;

			center = GetMidpoint(top, bottom);
			// Returns true only when the center moved. A point that is already centered returns
			// false, but center still holds a copy of it.
			if(Point3D.IsDuplicate2D(ref point, ref center))
				return false;

			return true;
		}

		// Tries the directions around the angle and returns the end of the longest line
		private Point3D FindBestDirection(Point3D point, double angle, double thickness, Color color,
			out double length, out double bestAngle, out RasterEndType endType) {
			// Tries each direction in the fan around angle with a full walk and keeps the longest.
			// An equal length doesn't replace an earlier best, so the first direction tried wins
			// ties.
			double startAngle = angle - m_limitAngle;
			double endAngle = angle + m_limitAngle;
			double maxLength = 0.0;
			double maxAngle = angle;
			// When no direction moves off the point, length is 0, the returned point is the
			// default Point3D and endType is Intersection; CreatePolySegFromRaster then stops on
			// the short length.
			RasterEndType maxType = RasterEndType.Intersection;
			Point3D best = new Point3D();

			for(double testAngle = startAngle; testAngle < endAngle; testAngle += m_limitIncrement) {
				RasterEndType type = GetStartOfRasterLine(thickness, point, testAngle, color, out Point3D end);
				double dist = Line2D.Length(ref point, ref end);
				if(dist > maxLength) {
					best.X = end.X;
					best.Y = end.Y;
					maxLength = dist;
					maxAngle = testAngle;
					maxType = type;
				}
			}

			length = maxLength;
			bestAngle = maxAngle;
			endType = maxType;
			return best;
		}
		#endregion
	}
}
