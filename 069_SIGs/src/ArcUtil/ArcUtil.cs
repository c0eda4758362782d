/*
 * Geometry helpers for circular arcs given by a start point, an end point and a centre. They
 * compute a bounding box that widens to the circle's extreme points the arc passes through, a
 * large-arc test from the cross-product sign, and the swept angle between the two endpoints.
 * CheckFinite wraps many derived values, so NaN or infinity becomes an OverflowException. The
 * static constructor runs the class constructors of the system and math units first.
 */
using System;
using Borland.Delphi;

namespace ArcUtil
{

	namespace Units
	{
		public sealed partial class ArcUtil
		{
			
			
			static ArcUtil() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ArcUtil).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_MATH.Units.PAS_MATH).TypeHandle); InitArcUtil(); }
			
			
			/// <summary>
			/// Returns value unchanged when it is finite; NaN or either infinity raises
			/// OverflowException, so bad arithmetic stops here instead of spreading into later
			/// results.
			/// </summary>
			private static double CheckFinite(double value)
			{
				if(double.IsNaN(value) || double.IsInfinity(value))
					throw new System.OverflowException();
				return value;
			}
			
			#region Method arc_bounding_rectangle
			/// <summary>
			/// Starts from the box spanned by the two endpoints. Then, for each of the circle's
			/// four axis-extreme points (cx±r, cy) and (cx, cy±r) that point_on_arc accepts, it
			/// pushes that side of the box out to the point. The radius comes from the start point
			/// only; the end point's distance from the centre is not used.
			/// </summary>
			public static void arc_bounding_rectangle(double x1, double y1, double x2, double y2, double cx, double cy, bool clockwise, bool ClockwiseCoordSystem, ref double xa, ref double ya, ref double xb, ref double yb)
			{
				double r = 0;
				r = Borland.Delphi.Units.System.Sqrt(CheckFinite(((x1 - cx) * (x1 - cx)) + ((y1 - cy) * (y1 - cy))));
				xa = x1; xb = x1; ya = y1; yb = y1;
				if(x2 < x1)
					xa = x2;
				else
					xb = x2;

				if(y2 < y1)
					ya = y2;
				else
					yb = y2;

				if(point_on_arc(x1, y1, x2, y2, cx, cy, clockwise, ClockwiseCoordSystem, CheckFinite(cx + r), cy))
					xb = CheckFinite(cx + r);

				if(point_on_arc(x1, y1, x2, y2, cx, cy, clockwise, ClockwiseCoordSystem, CheckFinite(cx - r), cy))
					xa = CheckFinite(cx - r);

				if(point_on_arc(x1, y1, x2, y2, cx, cy, clockwise, ClockwiseCoordSystem, cx, CheckFinite(cy + r)))
					yb = CheckFinite(cy + r);

				if(point_on_arc(x1, y1, x2, y2, cx, cy, clockwise, ClockwiseCoordSystem, cx, CheckFinite(cy - r)))
					ya = CheckFinite(cy - r);
			}
			#endregion
			
			#region Method is_large_arc
			public static bool is_large_arc(double x1, double y1, double x2, double y2, double cx, double cy, bool clockwise, bool ClockwiseCoordSystem)
			{
				bool result = default(bool); int flag = 0;
				// The sign of the cross product of the centre-relative start and end vectors tells
				// which side of the start vector the end lies on. When that side disagrees with
				// the direction given by clockwise == ClockwiseCoordSystem, the arc is small.
				// Identical endpoints always count as large.
				if((x1 != x2 || y1 != y2) && (CheckFinite(((x1 - cx) * (y2 - cy)) - ((y1 - cy) * (x2 - cx))) > 0f) != (clockwise == ClockwiseCoordSystem))
					flag = 0;
				else
					flag = 1;

				result = flag != 0;
				return result;
			}
			#endregion
			
			#region Method AngleSpan
			/// <summary>
			/// Returns angle1 - angle2 when angle2 &lt;= angle1, and otherwise wraps by adding 2π.
			/// For example, angle1 = 0.5 and angle2 = 1.5 give 2π - 1.0 ≈ 5.283. When both inputs
			/// are in [0, 2π), the result is too.
			/// </summary>
			internal static double AngleSpan(double angle1, double angle2)
			{
				double result = default(double);
				if(angle2 > angle1)
				{
					result = CheckFinite((2.0 * System.Math.PI) - angle2 + angle1);
				}
				else
				{
					result = CheckFinite(angle1 - angle2);
				}

				return result;
			}
			#endregion
			
			#region Method CalcIncludedAngle
			/// <summary>
			/// Measures the start and end angles around the centre, normalises both with
			/// clean_angle, and takes AngleSpan from start back to end. The counter-clockwise
			/// result is 2π minus that span, and the clockwise result is the span negated, so the
			/// sign carries the direction. For a span of 1.0, counter-clockwise gives ≈ 5.283 and
			/// clockwise gives -1.0; equal endpoints give 2π or 0.
			/// </summary>
			public static double CalcIncludedAngle(double sx, double sy, double ex, double ey, double cx, double cy, bool ClockWise)
			{
				double result = default(double); double a1 = default(double); double a2 = default(double);
				a1 = PAS_MATH.Units.PAS_MATH.atan(CheckFinite(sy - cy), CheckFinite(sx - cx));
				a2 = PAS_MATH.Units.PAS_MATH.atan(CheckFinite(ey - cy), CheckFinite(ex - cx));

				PAS_MATH.Units.PAS_MATH.clean_angle(ref a1);
				PAS_MATH.Units.PAS_MATH.clean_angle(ref a2);

				result = AngleSpan(a1, a2);

				if(!ClockWise)
					result = CheckFinite((2.0 * System.Math.PI) - result);
				else
					result = CheckFinite(-result);

				return result;
			}
			#endregion
			public static void InitArcUtil() { }
		}
	}
}
