/*
 * Converts between plane coordinates and horizontal alignment values: bearings, quadrants, turn
 * direction, circle centres, points on an arc and clothoid lengths and bearings. Bearings come
 * from Math.Atan2 called with the X difference first and the Y difference second, so they are
 * measured from the +Y axis toward +X, and points are rebuilt with Cos for Y and Sin for X.
 * GetQuadrantNumber is the shared classifier: FindQuadrant, GetDirection and
 * ClothoidStartEndBearing all branch on its integer codes. The methods keep no state, so they can
 * be called in any order.
 */
using System;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;
namespace Brimeto.Vce.Data.MIVATIX
{
	/// <summary>
	/// Static helpers only; no instance state is read or written.
	/// </summary>
	internal class AlignmentCalculator
	{
		public enum Quadrant
		{
			LEFT_ACENDING,
			LEFT_DECENDING,
			RIGHT_ACENDING,
			RIGHT_DECENDING
		}
		/// <summary>
		/// Translates the integer code from GetQuadrantNumber into an enum value; any code that
		/// matches no branch keeps the value set just before the checks.
		/// </summary>
		public static AlignmentCalculator.Quadrant FindQuadrant(double deltaX, double deltaY)
		{
			AlignmentCalculator.Quadrant result = default(AlignmentCalculator.Quadrant);
			int quadrantNumber = AlignmentCalculator.GetQuadrantNumber(deltaX, deltaY);
			result = (AlignmentCalculator.Quadrant)global::a.gw(0);
			if (quadrantNumber == global::a.gw(1))
			{
				result = (AlignmentCalculator.Quadrant)global::a.gw(1);
			}
			else if (quadrantNumber == global::a.gw(2))
			{
				result = (AlignmentCalculator.Quadrant)global::a.gw(3);
			}
			else if (quadrantNumber == global::a.gw(4))
			{
				result = (AlignmentCalculator.Quadrant)global::a.gw(2);
			}
			return result;
		}
		/// <summary>
		/// Groups the quadrant codes in pairs onto Direction values; codes outside both pairs, such
		/// as mixed-sign inputs, fall back to the initial value.
		/// </summary>
		public static Direction GetDirection(double deltaX, double deltaY)
		{
			Direction result = (Direction)global::a.gw(0);
			int quadrantNumber = AlignmentCalculator.GetQuadrantNumber(deltaX, deltaY);
			if (quadrantNumber == global::a.gw(1) || quadrantNumber == global::a.gw(4))
			{
				result = (Direction)global::a.gw(1);
			}
			else if (quadrantNumber == global::a.gw(3) || quadrantNumber == global::a.gw(2))
			{
				result = (Direction)global::a.gw(3);
			}
			return result;
		}
		/// <summary>
		/// Unlike AtanPI, a negative Atan2 result is shifted by a constant, so callers comparing
		/// bearings get them on one non-negative range.
		/// </summary>
		public static double Atan2PI(double a, double b)
		{
			double angle = Math.Atan2(a, b);
			if (angle < global::a.d(0))
			{
				angle += global::a.d(1);
			}
			return angle;
		}
		/// <summary>
		/// Returns the raw Math.Atan2 result in [-π, π]; CalculateCurvePoint only passes it to Sin
		/// and Cos, so the range does not matter there.
		/// </summary>
		public static double AtanPI(double a, double b)
		{
			return Math.Atan2(a, b);
		}
		/// <summary>
		/// The two radii are classified together, so their signs and relative size pick the
		/// quadrant that mirrors the local clothoid offsets.
		/// </summary>
		public static void ClothoidStartEndBearing(Point3D startPoint, Point3D endPoint, double startRadius, double endRadius, double clothoidParameter, out double startBearing, out double endBearing)
		{
			double startOffsetY;
			double startOffsetX;
			double endOffsetY;
			double endOffsetX;
			startBearing = global::a.d(0);
			endBearing = global::a.d(0);
			int quadrant = AlignmentCalculator.GetQuadrantNumber(startRadius, endRadius);
			AlignmentCalculator.ComputeClothoidOffsets(clothoidParameter, startRadius, quadrant, out startOffsetY, out startOffsetX);
			AlignmentCalculator.ComputeClothoidOffsets(clothoidParameter, endRadius, quadrant, out endOffsetY, out endOffsetX);
			double startTau = global::a.d(0);
			double endTau = global::a.d(0);
			// A zero radius keeps tau at its initial value, so that end gets no curvature term.
			if (startRadius != global::a.d(0))
			{
				startTau = Math.Pow(clothoidParameter, global::a.d(2)) / (global::a.d(2) * Math.Pow(startRadius, global::a.d(2)));
			}
			if (endRadius != global::a.d(0))
			{
				endTau = Math.Pow(clothoidParameter, global::a.d(2)) / (global::a.d(2) * Math.Pow(endRadius, global::a.d(2)));
			}
			// The gap between the chord bearing in the local clothoid frame and the bearing
			// between the real points rotates the local tangent angles into world bearings.
			double offsetBearing = AlignmentCalculator.Atan2PI(endOffsetX - startOffsetX, endOffsetY - startOffsetY);
			double chordBearing = AlignmentCalculator.Atan2PI(endPoint.X - startPoint.X, endPoint.Y - startPoint.Y);
			// Quadrant codes in neither branch leave both bearings at their initial values.
			if (quadrant == global::a.gw(3) || quadrant == global::a.gw(4))
			{
				startBearing = global::a.d(3) - startTau + chordBearing - offsetBearing;
				endBearing = global::a.d(3) - endTau + chordBearing - offsetBearing;
			}
			else if (quadrant == global::a.gw(1) || quadrant == global::a.gw(2))
			{
				startBearing = global::a.d(3) + startTau + chordBearing - offsetBearing;
				endBearing = global::a.d(3) + endTau + chordBearing - offsetBearing;
			}
			// Each bearing is reduced by the same constant that Atan2PI adds, keeping results from
			// leaving the range at the top.
			if (startBearing > global::a.d(4))
			{
				startBearing -= global::a.d(1);
			}
			if (endBearing > global::a.d(4))
			{
				endBearing -= global::a.d(1);
			}
		}
		/// <summary>
		/// Gives the position of the point with the given radius along the clothoid, in a local
		/// frame, then mirrors it by quadrant.
		/// </summary>
		private static void ComputeClothoidOffsets(double clothoidParameter, double radius, int quadrant, out double offsetY, out double offsetX)
		{
			// Radii below the threshold, including zero, yield a zero offset instead of dividing
			// by a near-zero radius.
			if (Math.Abs(radius) < global::a.d(5))
			{
				offsetY = global::a.d(0);
				offsetX = global::a.d(0);
				return;
			}
			double tau = Math.Pow(clothoidParameter, global::a.d(2)) / (global::a.d(2) * Math.Pow(radius, global::a.d(2)));
			double yTerm1 = tau / global::a.d(6);
			double yTerm2 = Math.Pow(tau, global::a.d(6)) / global::a.d(7);
			double yTerm3 = Math.Pow(tau, global::a.d(8)) / global::a.d(9);
			double yTerm4 = Math.Pow(tau, global::a.d(10)) / global::a.d(11);
			double xTerm2 = Math.Pow(tau, global::a.d(2)) / global::a.d(12);
			double xTerm3 = Math.Pow(tau, global::a.d(13)) / global::a.d(14);
			double xTerm4 = Math.Pow(tau, global::a.d(15)) / global::a.d(16);
			// Alternating series in tau; the Y series starts from tau and the X series from a
			// constant term.
			double ySeries = yTerm1 - yTerm2 + yTerm3 - yTerm4;
			double xSeries = global::a.d(17) - xTerm2 + xTerm3 - xTerm4;
			double scale = Math.Sqrt(global::a.d(2) * tau);
			offsetY = scale * clothoidParameter * ySeries;
			offsetX = scale * clothoidParameter * xSeries;
			// Each quadrant code flips a different set of axes; codes not listed keep both offsets
			// positive.
			if (quadrant == global::a.gw(1))
			{
				offsetY = -offsetY;
				return;
			}
			if (quadrant == global::a.gw(2))
			{
				offsetX = -offsetX;
				return;
			}
			if (quadrant == global::a.gw(4))
			{
				offsetY = -offsetY;
				offsetX = -offsetX;
			}
		}
		/// <summary>
		/// Classifies by signs and by which value is larger. Mixed signs, both values zero, or
		/// equal values of the same sign match no branch and return the initial code.
		/// </summary>
		private static int GetQuadrantNumber(double x, double y)
		{
			int quadrantNumber = global::a.gw(0);
			if (x < global::a.d(0) && y < global::a.d(0))
			{
				if (x < y)
				{
					quadrantNumber = global::a.gw(3);
				}
				else if (x > y)
				{
					quadrantNumber = global::a.gw(2);
				}
			}
			else if (x == global::a.d(0) && y < global::a.d(0))
			{
				quadrantNumber = global::a.gw(3);
			}
			else if (x < global::a.d(0) && y == global::a.d(0))
			{
				quadrantNumber = global::a.gw(2);
			}
			else if (x > global::a.d(0) && y > global::a.d(0))
			{
				if (x > y)
				{
					quadrantNumber = global::a.gw(1);
				}
				else if (x < y)
				{
					quadrantNumber = global::a.gw(4);
				}
			}
			else if (x == global::a.d(0) && y > global::a.d(0))
			{
				quadrantNumber = global::a.gw(1);
			}
			else if (x > global::a.d(0) && y == global::a.d(0))
			{
				quadrantNumber = global::a.gw(4);
			}
			return quadrantNumber;
		}
		/// <summary>
		/// The sign of radius chooses which side of the chord the centre lies on.
		/// </summary>
		public static Point3D CalculateCircleCenter(Point3D startPoint, Point3D endPoint, double radius)
		{
			Point3D result = default(Point3D);
			double distance = Math.Sqrt(Math.Pow(startPoint.Y - endPoint.Y, global::a.d(2)) + Math.Pow(startPoint.X - endPoint.X, global::a.d(2)));
			// Coincident points, and also a zero radius, return the default point because no
			// branch assigns it.
			if (distance > global::a.d(0))
			{
				double bearing = AlignmentCalculator.Atan2PI(endPoint.X - startPoint.X, endPoint.Y - startPoint.Y);
				// Triangle from the two radius sides and the chord gives the angle at the start
				// point between the chord and the line to the centre.
				double angle = AlignmentCalculator.Cos3Sides(Math.Abs(radius), Math.Abs(radius), distance);
				if (radius < global::a.d(0))
				{
					result.Y = startPoint.Y + Math.Abs(radius) * Math.Cos(bearing - angle);
					result.X = startPoint.X + Math.Abs(radius) * Math.Sin(bearing - angle);
				}
				else if (radius > global::a.d(0))
				{
					result.Y = startPoint.Y + Math.Abs(radius) * Math.Cos(bearing + angle);
					result.X = startPoint.X + Math.Abs(radius) * Math.Sin(bearing + angle);
				}
			}
			return result;
		}
		public static double Cos3Sides(double a, double b, double c)
		{
			double angle = global::a.d(0);
			// A zero b or c returns the initial angle instead of dividing by zero.
			if (Math.Abs(b) > global::a.d(0) && Math.Abs(c) > global::a.d(0))
			{
				angle = AlignmentCalculator.ArcCos((Math.Pow(b, global::a.d(2)) + Math.Pow(c, global::a.d(2)) - Math.Pow(a, global::a.d(2))) / (global::a.d(2) * Math.Abs(b) * Math.Abs(c)));
			}
			return angle;
		}
		private static double ArcCos(double value)
		{
			return Math.Atan(-value / Math.Sqrt(-value * value + global::a.d(17))) + global::a.d(2) * Math.Atan(global::a.d(17));
		}
		/// <summary>
		/// Rotates the start point about the centre by arcLength / radius, so the sign of radius
		/// sets the turning direction while Math.Abs keeps the distance from the centre positive.
		/// </summary>
		public static Point3D CalculateCurvePoint(Point3D startPoint, Point3D centerPoint, double radius, double arcLength)
		{
			Point3D result = default(Point3D);
			double bearing = AlignmentCalculator.AtanPI(startPoint.X - centerPoint.X, startPoint.Y - centerPoint.Y);
			double angle = arcLength / radius;
			result.Y = centerPoint.Y + Math.Abs(radius) * Math.Cos(bearing + angle);
			result.X = centerPoint.X + Math.Abs(radius) * Math.Sin(bearing + angle);
			return result;
		}
		public static double LengthOfClothoid(double startRadius, double endRadius, double clothoidParameter)
		{
			double length = global::a.d(0);
			double parameterSquared = Math.Pow(clothoidParameter, global::a.d(2));
			// A zero radius stands for a straight end and contributes no term, so only the other
			// radius is used.
			if (startRadius != global::a.d(0) && endRadius != global::a.d(0))
			{
				length = Math.Abs(parameterSquared / startRadius - parameterSquared / endRadius);
			}
			else if (startRadius == global::a.d(0))
			{
				length = Math.Abs(parameterSquared / endRadius);
			}
			else if (endRadius == global::a.d(0))
			{
				length = Math.Abs(parameterSquared / startRadius);
			}
			return length;
		}
	}
}
