namespace ArcUtil
{
	namespace Units
	{
		public sealed partial class ArcUtil
		{
			#region Method point_on_arc
			/// <summary>
			/// True when the direction from the centre to (px, py) lies within the sweep of the arc
			/// from (x1, y1) to (x2, y2). The sweep runs clockwise when clockwise equals
			/// ClockwiseCoordSystem, else anticlockwise, in the usual y-up sense. Coincident start
			/// and end make a full circle, which holds every point. This is the convention of
			/// is_large_arc. Only the direction is tested,
			/// not the distance from the centre.
			/// </summary>
			public static bool point_on_arc(double x1, double y1, double x2, double y2, double cx, double cy, bool clockwise, bool ClockwiseCoordSystem, double px, double py)
			{
				if (x1 == x2 && y1 == y2)
					return true;
				double start = System.Math.Atan2(CheckFinite(y1 - cy), CheckFinite(x1 - cx));
				double end = System.Math.Atan2(CheckFinite(y2 - cy), CheckFinite(x2 - cx));
				double point = System.Math.Atan2(CheckFinite(py - cy), CheckFinite(px - cx));
				double sweep, reach;
				if (clockwise == ClockwiseCoordSystem)
				{
					sweep = Wrap(start - end);
					reach = Wrap(start - point);
				}
				else
				{
					sweep = Wrap(end - start);
					reach = Wrap(point - start);
				}
				return reach <= sweep;
			}
			#endregion

			/// <summary>
			/// An angle brought into 0 to 2π.
			/// </summary>
			private static double Wrap(double angle)
			{
				double full = 2.0 * System.Math.PI;
				angle %= full;
				if (angle < 0)
					angle += full;
				return angle;
			}
		}
	}
}
