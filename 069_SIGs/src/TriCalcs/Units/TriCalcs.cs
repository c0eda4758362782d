using System;

namespace TriCalcs.Units
{
	/// <summary>
	/// The TriCalcs unit: point and triangle arithmetic. The unit's source is not in this part;
	/// it holds the routines the part's units call.
	/// </summary>
	public sealed class TriCalcs
	{
		public static TXYZ XYZ(double X, double Y, double Z)
		{
			TXYZ Result;
			Result.X = X;
			Result.Y = Y;
			Result.Z = Z;
			return Result;
		}

		/// <summary>
		/// The cross product of the sides P1-P2 and P1-P3: the triangle's normal, twice its area
		/// long; in plan its Z is positive when the corners run counter-clockwise.
		/// </summary>
		public static TXYZ CrossProduct(TXYZ P1, TXYZ P2, TXYZ P3)
		{
			double ax = P2.X - P1.X, ay = P2.Y - P1.Y, az = P2.Z - P1.Z;
			double bx = P3.X - P1.X, by = P3.Y - P1.Y, bz = P3.Z - P1.Z;
			return XYZ(ay * bz - az * by, az * bx - ax * bz, ax * by - ay * bx);
		}

		/// <summary>True when (X, Y) lies in the triangle in plan, edges included, whichever way its corners run.</summary>
		public static bool PointInTriangle(TXYZ P1, TXYZ P2, TXYZ P3, double X, double Y)
		{
			TXYZ p = XYZ(X, Y, 0);
			double d1 = CrossProduct(P1, P2, p).Z, d2 = CrossProduct(P2, P3, p).Z, d3 = CrossProduct(P3, P1, p).Z;
			bool negative = d1 < 0 || d2 < 0 || d3 < 0, positive = d1 > 0 || d2 > 0 || d3 > 0;
			return !(negative && positive);
		}

		static TriCalcs()
		{
		}
	}
}
