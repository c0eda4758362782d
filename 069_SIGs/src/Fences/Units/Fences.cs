using System;

namespace Fences.Units
{
	/// <summary>
	/// The Fences unit's routines. The unit's source is not in this part; it holds the routines
	/// the fence list calls.
	/// </summary>
	public sealed class Fences
	{
		/// <summary>
		/// Whether the segments (x1, y1)-(x2, y2) and (x3, y3)-(x4, y4) cross, touching ends
		/// included; with InfiniteLines the lines through them are tested instead. The crossing
		/// point comes back in IntersectX, IntersectY. Parallel lines do not cross; Collinear tells
		/// when they lie on one line (and then segments that overlap count as crossing, at the
		/// first end of the second segment that lies on the first).
		/// </summary>
		public static bool LinesIntersect(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4,
			ref double IntersectX, ref double IntersectY, bool InfiniteLines, ref bool Collinear)
		{
			const double eps = 1e-12;
			double dx1 = x2 - x1, dy1 = y2 - y1, dx2 = x4 - x3, dy2 = y4 - y3;
			double denom = dx1 * dy2 - dy1 * dx2;
			double cross = (x3 - x1) * dy1 - (y3 - y1) * dx1;
			Collinear = false;
			if (Math.Abs(denom) < eps)
			{
				if (Math.Abs(cross) > eps) return false;
				Collinear = true;
				if (InfiniteLines) { IntersectX = x3; IntersectY = y3; return true; }
				double len = dx1 * dx1 + dy1 * dy1;
				foreach (double[] p in new[] { new[] { x3, y3 }, new[] { x4, y4 } })
				{
					double t = len < eps ? 0 : ((p[0] - x1) * dx1 + (p[1] - y1) * dy1) / len;
					if (t >= 0 && t <= 1) { IntersectX = p[0]; IntersectY = p[1]; return true; }
				}
				return false;
			}
			double ta = ((x3 - x1) * dy2 - (y3 - y1) * dx2) / denom;
			double tb = cross / denom;
			IntersectX = x1 + ta * dx1;
			IntersectY = y1 + ta * dy1;
			return InfiniteLines || (ta >= -eps && ta <= 1 + eps && tb >= -eps && tb <= 1 + eps);
		}
	}
}
