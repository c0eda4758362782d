using System;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// Class to provide angle adjustment methods.
	/// </summary>
	public class AngleUtilities
	{
		/// <summary>
		/// Normalize specified angle into range lowerLimit to lowerLimit + 2*PI.
		/// </summary>
		/// <param name="angle"><see cref="double"/> to add one or more times the specified angular range.</param>
		/// <param name="lowerLimit"><see cref="double"/> specifying the lower limit of the range.</param>
		/// <returns><see cref="double"/> the normalized angle.</returns>
		public static double NormalizeAngle(double angle, double lowerLimit)
		{
			const double fullCircle = 2.0 * Math.PI;

			// Shifting to zero first lets % work on a range starting at any limit.
			angle = angle - lowerLimit;
			angle = angle % fullCircle;
			// The C# % keeps the sign of the dividend, so negative remainders are wrapped up by
			// one circle; e.g. -0.5 becomes 2π-0.5.
			if (angle < 0.0)
			{
				angle += fullCircle;
			}
			angle = angle + lowerLimit;

			return angle;
		}

		/// <summary>
		/// Normalizes angle to between 0 and 2*pi.
		/// </summary>
		/// <param name="angle">The angle in radians.</param>
		/// <returns>Angle between 0 and 2*pi.</returns>
		public static double NormalizeAngle(double angle)
		{
			const double twoPi = 2.0 * Math.PI;

			angle = angle % twoPi;
			if (angle < 0.0)
			{
				angle += twoPi;
			}

			return angle;
		}

		/// <summary>
		/// Given angle in radians, will normalize to between -pi/2 and pi/2
		/// </summary>
		public static double NormalizeLatitude(double latitude)
		{
			bool negative = false;

			if (latitude < 0.0)
			{
				latitude = -latitude;
				negative = true;
			}

			// Works on the magnitude and restores the sign afterwards; e.g. 2.0 rad becomes 2.0-π
			// ≈ -1.14.
			latitude = latitude % Math.PI;

			if (latitude > Math.PI / 2.0)
			{
				latitude = latitude - Math.PI;
			}

			if (negative) latitude = -latitude;

			return latitude;
		}

		/// <summary>
		/// Given angle in radians, will normalize to between -pi and pi
		/// </summary>
		public static double NormalizeLongitude(double longitude)
		{
			const double pi = Math.PI;

			//short-circuit if angle is pi
			if (longitude == pi)
				return longitude;

			return NormalizeAngle(longitude, -pi);
		}

		/// <summary>
		/// Get an approximation of the distance between two coordinates in meters.
		/// </summary>
		/// <param name="latitude1"><see cref="double"/> latitude of first coordinate.</param>
		/// <param name="longitude1"><see cref="double"/> longitude of first coordinate.</param>
		/// <param name="latitude2"><see cref="double"/> latitude of second coordinate.</param>
		/// <param name="longitude2"><see cref="double"/> longitude of second coordinate.</param>
		/// <returns>an approximation of the distance in meters between two coordinates.</returns>
		public static double ApproximateDistanceBetween(double latitude1, double longitude1,
			double latitude2, double longitude2)
		{
			// Flat-earth estimate, usable only over short distances, with angles in radians.
			const double earthRadiusInMeters = 6378388.0;

			// No wrap at ±π, so points either side of the antimeridian come out nearly a full
			// circle apart.
			double dLong = longitude2 - longitude1;
			double dLat = latitude2 - latitude1;
			double avgLat = (latitude1 + latitude2) / 2.0;
			// Scaling by the cosine of the mean latitude shrinks longitude steps toward the poles.
			dLong = dLong * Math.Cos(avgLat);

			// Multiply for an approximation of distance (in meters).
			dLong *= earthRadiusInMeters;
			dLat *= earthRadiusInMeters;

			return Math.Sqrt((dLong * dLong) + (dLat * dLat));
		}

		/// <summary>
		/// Get the square of an approximation of the distance between two coordinates in meters.
		/// </summary>
		/// <param name="latitude1"><see cref="double"/> latitude of first coordinate.</param>
		/// <param name="longitude1"><see cref="double"/> longitude of first coordinate.</param>
		/// <param name="latitude2"><see cref="double"/> latitude of second coordinate.</param>
		/// <param name="longitude2"><see cref="double"/> longitude of second coordinate.</param>
		/// <returns>square of an approximation of the distance between two coordinates.</returns>
		public static double ApproximateSquaredDistanceBetween(double latitude1, double longitude1,
				double latitude2, double longitude2)
		{
			const double earthRadiusInMeters = 6378388.0;

			double dLong = longitude2 - longitude1;
			double dLat = latitude2 - latitude1;
			double avgLat = (latitude1 + latitude2) / 2.0;
			dLong = dLong * Math.Cos(avgLat);

			// Multiply for an approximation of distance (in meters).
			dLong *= earthRadiusInMeters;
			dLat *= earthRadiusInMeters;
			// Skips the square root, for comparisons where only the ordering matters.
			return (dLong * dLong) + (dLat * dLat);
		}
	}
}
