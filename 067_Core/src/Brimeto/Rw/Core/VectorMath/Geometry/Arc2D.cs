/*
 * Circular arc in the plane, stored as centre, radius, start and end angles in radians within
 * 0..2π, and a turning direction. Every other quantity is computed from these values when asked
 * for. The arc can be built from these values directly, from a centre and two endpoints, from two
 * endpoints and a radius, or from two endpoints and a bulge, and the last three reduce their input
 * to the stored form through GetPointAngle. GetRelativeAngle measures an angle from the start in
 * the turning direction, and SweepingAngle, ContainsAngle, GetBounds and the splitting code all
 * build on it. Splitting first finds where a horizontal or vertical line crosses the full circle,
 * orders those crossings along the arc, and then cuts the arc into two or three sub-arcs.
 */
using System;

namespace Brimeto.Rw.Core.VectorMath.Geometry
{
	public sealed class Arc2D : ISegment2D, IEquatable<ISegment2D>
	{
		/// <summary>
		/// Slack allowed when the endpoints-and-radius constructor compares the radius with half
		/// the chord.
		/// </summary>
		private const double tolerance = 1e-10;

		private readonly double radius;

		private readonly Point2D center;

		private readonly double startAngle;

		private readonly double endAngle;

		private readonly RotationDirection rotationDir;

		public double Radius => radius;

		public Point2D Center => center;

		public double StartAngle => startAngle;

		public double EndAngle => endAngle;

		public RotationDirection RotationDirection => rotationDir;

		/// <summary>
		/// Signed sweep, in [0, 2π] for counter-clockwise arcs and in [−2π, 0] for clockwise ones,
		/// so equal start and end angles give 0 rather than a full turn.
		/// </summary>
		public double SweepingAngle => GetRelativeAngle(EndAngle);

		public SegmentType SegmentType => SegmentType.Arc2D;

		public Point2D StartPoint => PointOnArc(Center, StartAngle, Radius);

		public Point2D EndPoint => PointOnArc(Center, EndAngle, Radius);

		/// <summary>
		/// Tangent of a quarter of the signed sweep, so its sign follows the direction and a half
		/// circle gives ±1.
		/// </summary>
		public double Bulge => Math.Tan(SweepingAngle / 4.0);

		public double Length
		{
			get
			{
				// Uses the magnitude because the sweep is negative for clockwise arcs.
				double sweep = Math.Abs(SweepingAngle);
				return Radius * sweep;
			}
		}

		/// <summary>
		/// Angles are taken as given in radians and each must lie in [0, 2π]; the radius is stored
		/// without a check.
		/// </summary>
		public Arc2D(Point2D center, double radius, double startAngle, double endAngle, RotationDirection rotationDirection)
		{
			if (startAngle < 0.0 || startAngle > Math.PI * 2.0)
			{
				throw new ArgumentOutOfRangeException("startAngle", "Must be between 0 and 2 Pi");
			}
			if (endAngle < 0.0 || endAngle > Math.PI * 2.0)
			{
				throw new ArgumentOutOfRangeException("endAngle", "Must be between 0 and 2 Pi");
			}
			this.center = center;
			this.radius = radius;
			this.startAngle = startAngle;
			this.endAngle = endAngle;
			this.rotationDir = rotationDirection;
		}

		/// <summary>
		/// The radius comes from the centre-to-start distance. The end point only has to lie within
		/// 1e-4 of that radius, and only its angle is kept.
		/// </summary>
		public Arc2D(Point2D center, Point2D startPoint, Point2D endPoint, RotationDirection rotationDirection)
		{
			this.center = center;
			radius = Point2D.Distance(center, startPoint);
			if (Radius < 1E-10)
			{
				throw new ArgumentException("Radius too small: " + Radius + " m");
			}
			if (Math.Abs(Point2D.Distance(center, endPoint) - Radius) > 0.0001)
			{
				throw new ArgumentException("startPoint and endPoint too far apart");
			}
			startAngle = GetPointAngle(startPoint, center);
			endAngle = GetPointAngle(endPoint, center);
			rotationDir = rotationDirection;
		}

		/// <summary>
		/// Places the centre on the perpendicular bisector of the chord, on the side that gives the
		/// arc of at most a half circle in the given direction. Example: start (0,0), end (2,0),
		/// radius 2, clockwise gives midpoint (1,0), half chord 1, offset √3 and centre (1,−√3), so
		/// the start angle is 120°, the end angle 60° and the sweep −60°.
		/// </summary>
		public Arc2D(Point2D startPoint, Point2D endPoint, double radius, RotationDirection rotationDirection)
		{
			if (radius < 1E-10)
			{
				throw new ArgumentException("Radius too small: " + radius + " m");
			}
			Point2D point2D = 0.5 * startPoint + 0.5 * endPoint;
			double halfChord = Point2D.Distance(point2D, endPoint);
			if (halfChord < 1E-10)
			{
				throw new ArgumentException("startPoint and endPoint too close together");
			}
			// Distance from the chord midpoint to the centre; a radius shorter than half the chord
			// is rejected, and one equal to it up to rounding gives a half circle.
			if (halfChord - radius > tolerance)
			{
				throw new ArgumentException("Radius too small for the chord: " + radius + " m");
			}
			// Max keeps the square root from seeing a slightly negative value when the radius
			// equals half the chord within the tolerance.
			double centerOffset = Math.Sqrt(Math.Max(0.0, radius * radius - halfChord * halfChord));
			// Negating the offset moves the centre to the other side of the chord, which keeps the
			// short way round for a counter-clockwise turn.
			if (rotationDirection == RotationDirection.CounterClockwise)
			{
				centerOffset = 0.0 - centerOffset;
			}
			Vector2D vector2D = new Vector2D(startPoint, endPoint).Normalize();
			// (offset·uy, −offset·ux) is the unit chord direction turned a quarter clockwise and
			// scaled by the offset.
			Vector2D vector2D2 = new Vector2D(centerOffset * vector2D.Y, (0.0 - centerOffset) * vector2D.X);
			Point2D point2D2 = point2D + vector2D2;
			this.radius = radius;
			this.center = point2D2;
			startAngle = GetPointAngle(startPoint, point2D2);
			endAngle = GetPointAngle(endPoint, point2D2);
			rotationDir = rotationDirection;
		}

		/// <summary>
		/// Builds the arc from a bulge, the tangent of a quarter of the included angle; a positive
		/// bulge gives a counter-clockwise arc. Example: start (0,0), end (2,0), bulge 1 gives
		/// included angle π, radius 1 and centre (1,0), so the start angle is π, the end angle 0
		/// and the sweep π.
		/// </summary>
		public Arc2D(Point2D startPoint, Point2D endPoint, double bulge)
		{
			if (Math.Abs(bulge) < 1E-10)
			{
				throw new ArgumentException("Bulge too small: " + bulge + " must be larger than 1E-10");
			}
			Vector2D vector2D = new Vector2D(startPoint, endPoint);
			double chordLength = vector2D.Length();
			if (chordLength <= double.Epsilon)
			{
				throw new ArgumentException("Chord of the arc cannot be 0");
			}
			double includedAngle = 4.0 * Math.Atan(bulge);
			// Solves chord = 2·r·|sin(θ/2)| for r.
			double arcRadius = chordLength / (2.0 * Math.Abs(Math.Sin(includedAngle * 0.5)));
			Vector2D vector2D2 = vector2D.Normalize();
			int side = Math.Sign(bulge);
			Vector2D vector2D3 = new Vector2D(0.0 - vector2D2.Y, vector2D2.X) * (double)side;
			// The centre lies r·cos(θ/2) from the chord midpoint along the left normal, multiplied
			// by the sign of the bulge. Once |bulge| exceeds 1 the cosine turns negative, the
			// centre crosses the chord, and the result is the larger arc.
			Point2D point2D = (startPoint + endPoint) * 0.5 + vector2D3 * Math.Cos(includedAngle * 0.5) * arcRadius;
			RotationDirection rotationDirection = ((!(bulge > 0.0)) ? RotationDirection.Clockwise : RotationDirection.CounterClockwise);
			this.radius = arcRadius;
			this.center = point2D;
			startAngle = GetPointAngle(startPoint, point2D);
			endAngle = GetPointAngle(endPoint, point2D);
			rotationDir = rotationDirection;
		}

		/// <summary>
		/// Samples with a 5° step.
		/// </summary>
		public Point2D[] GetPoints()
		{
			return GetPoints(Math.PI / 36.0);
		}

		public Point2D[] GetPoints(double deltaAngle)
		{
			if (deltaAngle <= 0.0)
			{
				throw new ArgumentOutOfRangeException("deltaAngle", "must be positive: " + deltaAngle);
			}
			// Gives n points and so n−1 steps of sweep/(n−1). For example, a 90° sweep at 5° gives
			// n = 18 and 17 steps of about 5.29°. A zero sweep gives n = 0, which yields only the
			// two endpoints.
			int n = (int)Math.Ceiling(Math.Abs(SweepingAngle) / deltaAngle);
			return GetPoints(n);
		}

		public Point2D[] GetPoints(int n)
		{
			// For n of 0, 1 or 2 the result is just the two endpoints.
			if (n < 3)
			{
				return new Point2D[2] { StartPoint, EndPoint };
			}
			Point2D[] array = new Point2D[n];
			double sweepingAngle = SweepingAngle;
			for (int i = 0; i < n; i++)
			{
				// Angles run from StartAngle along the signed sweep and may leave 0..2π, which
				// sine and cosine accept; i = n−1 lands exactly on the end angle.
				double angle = StartAngle + sweepingAngle * (double)i / ((double)n - 1.0);
				array[i] = PointOnArc(Center, angle, Radius);
			}
			return array;
		}

		/// <summary>
		/// Starts from the box of the two endpoints and widens it to the circle's extreme in each
		/// axis direction (0, π/2, π, 3π/2) that the arc passes through.
		/// </summary>
		public Bounds2D GetBounds()
		{
			Point2D startPoint = StartPoint;
			Point2D endPoint = EndPoint;
			double x = Math.Min(startPoint.X, endPoint.X);
			double y = Math.Min(startPoint.Y, endPoint.Y);
			double maxX = Math.Max(startPoint.X, endPoint.X);
			double maxY = Math.Max(startPoint.Y, endPoint.Y);
			if (ContainsAngle(0.0))
			{
				maxX = Center.X + Radius;
			}
			if (ContainsAngle(Math.PI / 2.0))
			{
				maxY = Center.Y + Radius;
			}
			if (ContainsAngle(Math.PI))
			{
				x = Center.X - Radius;
			}
			if (ContainsAngle(Math.PI * 3.0 / 2.0))
			{
				y = Center.Y - Radius;
			}
			return new Bounds2D(x, y, maxX, maxY);
		}

		public Arc2D[] SplitHorizontally(double y)
		{
			// Null when the line misses or only touches the circle; otherwise two angles ordered
			// along the arc.
			double[] array = IntersectWithHorizontalLine(y);
			if (array == null)
			{
				return new Arc2D[1] { this };
			}
			return SplitBy(array[0], array[1]);
		}

		public Arc2D[] SplitVertically(double x)
		{
			double[] array = IntersectWithVerticalLine(x);
			if (array == null)
			{
				return new Arc2D[1] { this };
			}
			return SplitBy(array[0], array[1]);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ISegment2D);
		}

		/// <summary>
		/// Compares all five stored values exactly, with no tolerance. Anything other than an
		/// Arc2D, including null, is unequal.
		/// </summary>
		public bool Equals(ISegment2D other)
		{
			if (!(other is Arc2D arc2D))
			{
				return false;
			}
			if (Radius.Equals(arc2D.Radius) && Center.Equals(arc2D.Center) && StartAngle.Equals(arc2D.StartAngle) && EndAngle.Equals(arc2D.EndAngle))
			{
				return RotationDirection == arc2D.RotationDirection;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Combines the same five values that Equals compares, so equal arcs get equal hashes.
			return (((Radius.GetHashCode() * 397 ^ Center.GetHashCode()) * 397 ^ StartAngle.GetHashCode()) * 397 ^ EndAngle.GetHashCode()) * 397 ^ (int)RotationDirection;
		}

		public override string ToString()
		{
			Point2D startPoint = StartPoint;
			double startDegrees = StartAngle * 180.0 / Math.PI;
			double sweepDegrees = SweepingAngle * 180.0 / Math.PI;
			string text = sweepDegrees.ToString("F2");
			// The placeholder indices do not follow the text order: {2} is the radius, {3} the
			// start in degrees and {4} the sweep, already formatted to two decimals.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[starting=[{0:F3},{1:F3}], angle={3:F3}, sweeping={4}, radius={2:F2} length={5:F2}", new object[6] { startPoint.X, startPoint.Y, Radius, startDegrees, text, Length });
		}

		/// <summary>
		/// True when alpha lies on the arc, endpoints included. Example: a counter-clockwise arc
		/// from 350° to 10° has a sweep of 20°, and alpha 0 gives a relative angle of −350° + 360°
		/// = 10°, which is ≤ 20°, so it is contained.
		/// </summary>
		internal bool ContainsAngle(double alpha)
		{
			if (alpha < 0.0 || alpha > Math.PI * 2.0)
			{
				throw new ArgumentOutOfRangeException("alpha", "Angle must be positive");
			}
			alpha = GetRelativeAngle(alpha);
			if (RotationDirection == RotationDirection.CounterClockwise)
			{
				return alpha <= SweepingAngle;
			}
			// For clockwise arcs both values are negative, so "at least the sweep" means no
			// farther from the start than the end.
			return alpha >= SweepingAngle;
		}

		/// <summary>
		/// Offset of the angle from StartAngle in the turning direction: wrapped into [0, 2π] for
		/// counter-clockwise arcs and [−2π, 0] for clockwise ones.
		/// </summary>
		internal double GetRelativeAngle(double angle)
		{
			if (angle < 0.0 || angle > Math.PI * 2.0)
			{
				throw new ArgumentOutOfRangeException("angle", "Input angle cannot be negative");
			}
			double relative = angle - StartAngle;
			if (RotationDirection == RotationDirection.CounterClockwise)
			{
				if (relative < 0.0)
				{
					relative += Math.PI * 2.0;
				}
			}
			else if (relative > 0.0)
			{
				relative -= Math.PI * 2.0;
			}
			return relative;
		}

		private static Point2D PointOnArc(Point2D center, double angle, double radius)
		{
			double dy = radius * Math.Sin(angle);
			double dx = radius * Math.Cos(angle);
			return new Point2D(center.X + dx, center.Y + dy);
		}

		private static double GetPointAngle(Point2D pt, Point2D center)
		{
			return GetAngle(new Vector2D(center, pt));
		}

		private static double GetAngle(Vector2D vec)
		{
			// Atan2 returns values in (−π, π]; adding 2π to negatives maps the result into [0,
			// 2π), a range the first constructor accepts.
			double val = Math.Atan2(vec.Y, vec.X);
			if (val < 0.0)
			{
				val += Math.PI * 2.0;
			}
			return val;
		}

		/// <summary>
		/// Substituting y = y0 into (X − cx)² + (y − cy)² = r² gives X² − 2cx·X + c = 0, with
		/// leading coefficient 1, solved by the quadratic formula. The crossings are with the whole
		/// circle, not only the arc.
		/// </summary>
		private double[] IntersectWithHorizontalLine(double y0)
		{
			double x = Center.X;
			double y = Center.Y;
			double radiusSquared = Radius * Radius;
			double b = -2.0 * x;
			double c = x * x + y * y - radiusSquared + y0 * y0 - 2.0 * y0 * y;
			double discriminant = b * b - 4.0 * c;
			// A zero discriminant, a tangent, is treated the same as no crossing.
			if (discriminant <= 0.0)
			{
				return null;
			}
			double root = Math.Sqrt(discriminant);
			Point2D p = new Point2D((0.0 - b + root) / 2.0, y0);
			Point2D q = new Point2D((0.0 - b - root) / 2.0, y0);
			return SortIntersectionPoints(p, q);
		}

		/// <summary>
		/// Same quadratic as for the horizontal line with x and y swapped, solved for Y along x =
		/// x0.
		/// </summary>
		private double[] IntersectWithVerticalLine(double x0)
		{
			double x = Center.X;
			double y = Center.Y;
			double radiusSquared = Radius * Radius;
			double b = -2.0 * y;
			double c = x * x + y * y - radiusSquared + x0 * x0 - 2.0 * x0 * x;
			double discriminant = b * b - 4.0 * c;
			if (discriminant <= 0.0)
			{
				return null;
			}
			double root = Math.Sqrt(discriminant);
			Point2D p = new Point2D(x0, (0.0 - b + root) / 2.0);
			Point2D p2 = new Point2D(x0, (0.0 - b - root) / 2.0);
			return SortIntersectionPoints(p, p2);
		}

		/// <summary>
		/// Turns both crossings into angles and orders them by how far along the arc each lies from
		/// the start, so the first one is met first.
		/// </summary>
		private double[] SortIntersectionPoints(Point2D pt1, Point2D pt2)
		{
			double angle = GetPointAngle(pt1, Center);
			double angle2 = GetPointAngle(pt2, Center);
			if (Math.Abs(GetRelativeAngle(angle2)) < Math.Abs(GetRelativeAngle(angle)))
			{
				double swap = angle;
				angle = angle2;
				angle2 = swap;
			}
			return new double[2] { angle, angle2 };
		}

		/// <summary>
		/// Cuts at both angles when both lie on the arc, otherwise at whichever one does. A cut
		/// that would leave a piece with a sweep below 1e-10 is rejected and the next option is
		/// tried; if none succeeds, the arc itself is returned.
		/// </summary>
		private Arc2D[] SplitBy(double alpha1, double alpha2)
		{
			bool containsAlpha1 = ContainsAngle(alpha1);
			bool containsAlpha2 = ContainsAngle(alpha2);
			if (containsAlpha1 && containsAlpha2 && SplitIntoTwo(alpha1, alpha2, out var arcs))
			{
				return arcs;
			}
			if (containsAlpha1 && SplitIntoOne(alpha1, out arcs))
			{
				return arcs;
			}
			if (containsAlpha2 && SplitIntoOne(alpha2, out arcs))
			{
				return arcs;
			}
			return new Arc2D[1] { this };
		}

		/// <summary>
		/// The pieces run start→alpha1→alpha2→end, which stays in order because
		/// SortIntersectionPoints puts alpha1 before alpha2.
		/// </summary>
		private bool SplitIntoTwo(double alpha1, double alpha2, out Arc2D[] arcs)
		{
			Arc2D arc2D = new Arc2D(Center, Radius, StartAngle, alpha1, RotationDirection);
			Arc2D arc2D2 = new Arc2D(Center, Radius, alpha1, alpha2, RotationDirection);
			Arc2D arc2D3 = new Arc2D(Center, Radius, alpha2, EndAngle, RotationDirection);
			if (Math.Abs(arc2D.SweepingAngle) > 1E-10 && Math.Abs(arc2D2.SweepingAngle) > 1E-10 && Math.Abs(arc2D3.SweepingAngle) > 1E-10)
			{
				arcs = new Arc2D[3] { arc2D, arc2D2, arc2D3 };
				return true;
			}
			arcs = null;
			return false;
		}

		/// <summary>
		/// Fails when alpha coincides with an end of the arc, since one of the two pieces would
		/// then have no sweep.
		/// </summary>
		private bool SplitIntoOne(double alpha, out Arc2D[] arcs)
		{
			Arc2D arc2D = new Arc2D(Center, Radius, StartAngle, alpha, RotationDirection);
			Arc2D arc2D2 = new Arc2D(Center, Radius, alpha, EndAngle, RotationDirection);
			if (Math.Abs(arc2D.SweepingAngle) > 1E-10 && Math.Abs(arc2D2.SweepingAngle) > 1E-10)
			{
				arcs = new Arc2D[2] { arc2D, arc2D2 };
				return true;
			}
			arcs = null;
			return false;
		}
	}
}
