using System;
using System.Globalization;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
	/// <summary>
	/// Rover compass pole is held in 90degree angle to the ground surface.
	/// The IMU-3 alignment specified how the mouning plate, on top of this pole, is placed.
	/// This class specifies the known location on the Earth surface
	/// at which the mounting plate is straight and left.
	/// </summary>
	public sealed class ImuAlignmentData : IEquatable<ImuAlignmentData>
	{
		/// <summary>
		/// Coordinates are in radians and the height is 250; the constructor checks these preset
		/// values too.
		/// </summary>
		public static readonly ImuAlignmentData ProsselsheimStation =
			new ImuAlignmentData(
				0.870298413317066,
				0.176690832833306,
				250);

		public static readonly ImuAlignmentData WiesentheidHeadquarters =
			new ImuAlignmentData(
				0.86893674234124510,
				0.180526839636387,
				250);

		public static readonly ImuAlignmentData DefaultAlignment =
			new ImuAlignmentData(
				0.8690244,
				0.18052800028033958,
				250);

		private const double DegreesToRadians = Math.PI/180;

		private double latitude;
		private double longitude;
		private double height;

		/// <summary>
		/// CTOR for deserialization only
		/// </summary>
		[Obsolete("CTOR for deserialization only")]
		public ImuAlignmentData()
		{
		}

		/// <param name="latitude">in radians</param>
		/// <param name="longitude">in radians</param>
		/// <param name="height"></param>
		/// <exception cref="ArgumentException">
		/// <list type="bullet">
		/// <item>If any of the params is NaN or Infinity</item>
		/// <item>If latitude is not in [-pi/2;+pi/2]</item>
		/// <item>If longitude is not in [-pi;+pi]</item>
		/// </list> </exception>
		public ImuAlignmentData(double latitude, double longitude, double height)
		{
			// Height is not checked, so NaN or infinity is accepted for it.
			if (double.IsNaN(latitude) ||
				double.IsNaN(longitude) ||
				double.IsInfinity(latitude) ||
				double.IsInfinity(longitude))
			{
				throw new ArgumentException();
			}

			// The messages state the range in degrees, but the bounds and the printed value are in
			// radians.
			if (latitude < -Math.PI/2 || latitude > Math.PI/2)
			{
				string message = string.Format(NumberFormatInfo.InvariantInfo,
					"Latitude must be in [-90deg,+90deg]. Given {0}.",
					latitude);
				throw new ArgumentOutOfRangeException("latitude", message);
			}

			if (longitude < -Math.PI || longitude > Math.PI)
			{
				string message = string.Format(NumberFormatInfo.InvariantInfo,
					"Longitude must be in [-180deg,+180deg]. Given {0}.",
					longitude);
				throw new ArgumentOutOfRangeException("longitude", message);
			}

			Latitude = latitude;
			Longitude = longitude;
			Height = height;
		}

		/// <summary>
		/// In radians
		/// </summary>
		public double Latitude
		{
			get { return latitude; }
			set { latitude = value; }
		}

		/// <summary>
		/// In radians
		/// </summary>
		public double Longitude
		{
			get { return longitude; }
			set { longitude = value; }
		}

		public double Height
		{
			get { return height; }
			set { height = value; }
		}

		/// <summary>
		/// Only latitude and longitude are compared, with a strict less-than, so a tolerance of 0
		/// never matches; height is ignored.
		/// </summary>
		public bool IsSimilar(ImuAlignmentData other, double angleTolerance)
		{
			if (other == null)
			{
				return false;
			}

			return
				Math.Abs(Latitude - other.Latitude) < angleTolerance &&
				Math.Abs(Longitude - other.Longitude) < angleTolerance;
		}

		#region IEquatable

		public bool Equals(ImuAlignmentData other)
		{
			if (other == null)
			{
				return false;
			}

			// Exact comparison of all three values, unlike IsSimilar.
			return
				Latitude.Equals(other.Latitude) &&
				Longitude.Equals(other.Longitude) &&
				Height.Equals(other.Height);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ImuAlignmentData);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = Latitude.GetHashCode();
				hashCode = (hashCode * 397) ^ Longitude.GetHashCode();
				hashCode = (hashCode * 397) ^ Height.GetHashCode();
				return hashCode;
			}
		}

		#endregion

		public override string ToString()
		{
			return string.Format(NumberFormatInfo.InvariantInfo,
				"Latitude: {0}deg, Longitude: {1}deg, Height: {2}m",
				Latitude * 1/DegreesToRadians, Longitude* 1/DegreesToRadians, Height);
		}
	}
}
