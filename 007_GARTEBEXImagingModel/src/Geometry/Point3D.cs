/*
 * Represents a 3D point whose coordinates may be NaN, with a z that defaults to NaN so a point
 * built from x and y alone behaves as 2D. GetDistanceSquared and Distance treat those NaN
 * coordinates differently. The first falls back to a planar distance only when both z values are
 * NaN. The second substitutes zero for any NaN coordinate behind a NaN delta. The operators,
 * Offset and Round work per component, so a NaN component stays NaN.
 */
using System;
using System.Diagnostics;

namespace GARTEBEX.Imaging.Model.Geometry
{
	/// <summary>
	///     Point3D - A 3D point
	///     Adds support for "undefined" points, which
	///     happens often with survey data.
	/// </summary>
	[DebuggerDisplay("Point3D ({_x}, {_y}, {_z})")]
	public struct Point3D
	{
		#region Consts

		public const double Maximum = 1e30;
		public const double Minimum = -1e30;

		/// <summary>
		/// Tolerance2 is the square of Tolerance (0.0001 squared is 0.00000001), and
		/// ToleranceDecimalPlaces matches the four decimals of Tolerance.
		/// </summary>
		public const double Tolerance = 0.0001;
		public const int ToleranceDecimalPlaces = 4;
		public const double Tolerance2 = 0.00000001;

		public const double NumericPrecision = 1e-8;

		#region Public Properties

		private double _x;
		private double _y;
		private double _z;

		public double X
		{
			get { return _x; }
			set { _x = value; }
		}

		public double Y
		{
			get { return _y; }
			set { _y = value; }
		}

		public double Z
		{
			get { return _z; }
			set { _z = value; }
		}

		#endregion

 
		#endregion

		#region Properties

		/// <summary>
		/// True only when all three coordinates are NaN, so a point with just a NaN z is not
		/// undefined.
		/// </summary>
		public bool IsUndefined => (double.IsNaN(_x) && double.IsNaN(_y) && double.IsNaN(_z));

		#endregion

		#region Constructors

		/// <summary>
		/// Create a new instance of the Point3D class
		/// </summary>
		public Point3D(double x, double y, double z = double.NaN)
		{
			_x = x;
			_y = y;
			_z = z;
		}

		#endregion
		
		public static bool GetDistanceSquared(ref Point3D point1, ref Point3D point2, out double distance)
		{
			double dx = point2._x - point1._x;
			double dy = point2._y - point1._y;
			double dz = point2._z - point1._z;

			// If the z value is NaN, then only consider the X & Y
			if (double.IsNaN(dz))
			{
				// A NaN dz where only one z is NaN falls through to return false with a NaN
				// distance; two NaN z values give the planar square, e.g. (0,0,NaN) to (3,4,NaN)
				// gives 25 and true.
				if (double.IsNaN(point1._z) && double.IsNaN(point2._z))
				{
					distance = dx * dx + dy * dy;
					return !double.IsNaN(distance);
				}
			}
			else
			{
				distance = dx * dx + dy * dy + dz * dz;
				return !double.IsNaN(distance);
			}

			distance = double.NaN;
			return false;
		}

		public static double Distance(ref Point3D point1, ref Point3D point2)
		{
			double dx = point2._x - point1._x;
			double dy = point2._y - point1._y;
			double dz = point2._z - point1._z;

			// If any of the deltas are NaN, make sure we correct that
			if (double.IsNaN(dx))
			{
				// Each NaN delta is recomputed with NaN coordinates read as zero, e.g. (0,0,NaN)
				// to (3,4,5) gives dz 5 and a distance of sqrt(50), about 7.07.
				double point1X = double.IsNaN(point1.X) ? 0 : point1.X;
				dx = (double.IsNaN(point2.X) ? 0 : point2.X) - point1X;
			}

			if (double.IsNaN(dy))
			{
				double point1Y = double.IsNaN(point1.Y) ? 0 : point1.Y;
				dy = (double.IsNaN(point2.Y) ? 0 : point2.Y) - point1Y;
			}

			if (double.IsNaN(dz))
			{
				double point1Z = double.IsNaN(point1.Z) ? 0 : point1.Z;
				dz = (double.IsNaN(point2.Z) ? 0 : point2.Z) - point1Z;
			}

			return Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		public void Offset(double dX, double dY, double dZ)
		{
			_x = _x + dX;
			_y = _y + dY;
			_z = _z + dZ;
		}

		public override string ToString()
		{
			return string.Format(_x + "," + _y + "," + _z);
		}

		public Point3D Round(int decimalPlaces)
		{
			return new Point3D(Math.Round(_x, decimalPlaces), Math.Round(_y, decimalPlaces), Math.Round(_z, decimalPlaces));
		}

		/// <summary>
		/// Subtracts two Point3Ds.
		/// </summary>
		public static Vector3D operator -(Point3D point1, Point3D point2)
		{
			Vector3D result;

			result.x = point1.X - point2.X;
			result.y = point1.Y - point2.Y;
			result.z = point1.Z - point2.Z;

			return result;
		}

		public static Point3D operator +(Point3D point1, Point3D point2)
		{
			return new Point3D(point1.X + point2.X, point1.Y + point2.Y, point1.Z + point2.Z);
		}

		public static Point3D operator +(Point3D point, Vector3D vector)
		{
			Point3D result;

			result._x = point.X + vector.x;
			result._y = point.Y + vector.y;
			result._z = point.Z + vector.z;

			return result;
		}

		public static Point3D operator *(double scale, Point3D point)
		{
			Point3D result;

			result._x = scale * point.X;
			result._y = scale * point.Y;
			result._z = scale * point.Z;

			return result;
		}
	}
}
