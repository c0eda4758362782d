using System;

namespace GARTEBEX.Imaging.Model.Geometry
{
	/// <summary>
	///     Vector3D - the difference of two 3D points
	/// </summary>
	public struct Vector3D
	{
		public double x;
		public double y;
		public double z;

		/// <summary>
		/// The vector points from the first point to the second: from (1,2,3) to (4,6,3) gives
		/// (3,4,0).
		/// </summary>
		public Vector3D(Point3D from, Point3D to)
		{
			x = to.X - from.X;
			y = to.Y - from.Y;
			z = to.Z - from.Z;
		}

		public Vector3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Both arguments are passed by ref so the three doubles are not copied. For example,
		/// (3,4,0)·(3,4,0) = 9 + 16 + 0 = 25.
		/// </summary>
		public static double DotProduct(ref Vector3D a, ref Vector3D b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		/// <summary>
		/// (3,4,0) has length √25 = 5.
		/// </summary>
		public double Length => Math.Sqrt(x * x + y * y + z * z);

		public static Vector3D operator *(Vector3D vector, double scale)
		{
			// The local starts unassigned, so all three fields must be set before it can be
			// returned.
			Vector3D result;

			result.x = vector.x * scale;
			result.y = vector.y * scale;
			result.z = vector.z * scale;

			return result;
		}
	}
}
