/*
 * Holds one side's calibration angles in radians together with its timestamps. The full
 * constructor wraps the angles into [-π, π]. Equality compares only the three angles within a
 * tolerance and ignores both times.
 */
using System;
using System.Globalization;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
	public sealed class CalibrationDataOneSide : IEquatable<CalibrationDataOneSide>
	{
		#region JSON

		private int timetampMs;
		private DateTimeOffset dateTime;
		private double roll;
		private double pitch;
		private double yaw;

		/// <summary>
		/// CTOR for JSON deserialization only
		/// </summary>
		[Obsolete("CTOR for JSON deserialization only")]
		public CalibrationDataOneSide()
		{
		}

		/// <summary>
		/// Only this constructor normalizes the angles; angles set through the properties, as
		/// during JSON deserialization, are stored unwrapped.
		/// </summary>
		public CalibrationDataOneSide(
			int timeStampMs, DateTimeOffset dateTime, double roll, double pitch, double yaw)
		{
			TimetampMs = timeStampMs;
			DateTime = dateTime;
			Roll = Angle180(roll);
			Pitch = Angle180(pitch);
			Yaw = Angle180(yaw);
		}

		/// <summary>
		/// Server-side time-stamp
		/// </summary>
		public int TimetampMs
		{
			get { return timetampMs; }
			set { timetampMs = value; }
		}

		/// <summary>
		/// Server-side date and time
		/// </summary>
		public DateTimeOffset DateTime
		{
			get { return dateTime; }
			set { dateTime = value; }
		}

		/// <summary>
		/// Angle in rad
		/// </summary>
		public double Roll
		{
			get { return roll; }
			set { roll = value; }
		}

		/// <summary>
		/// Angle in rad
		/// </summary>
		public double Pitch
		{
			get { return pitch; }
			set { pitch = value; }
		}

		/// <summary>
		/// Angle in rad
		/// </summary>
		public double Yaw
		{
			get { return yaw; }
			set { yaw = value; }
		}

		#endregion

		#region IEquatable

		public bool Equals(CalibrationDataOneSide other)
		{
			// Uses a default tolerance of 1e-8 rad, which also serves object equality through
			// Equals(object).
			return Equals(other, 1e-8);
		}

		public bool Equals(CalibrationDataOneSide other, double tolerance)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// The test is written as !(x < tolerance), so a NaN angle on either side makes the
			// objects unequal.
			if (!(Math.Abs(Roll - other.Roll) < tolerance))
			{
				return false;
			}

			if (!(Math.Abs(Pitch - other.Pitch) < tolerance))
			{
				return false;
			}

			return Math.Abs(Yaw - other.Yaw) < tolerance;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as CalibrationDataOneSide);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = (Roll).GetHashCode();
				hashCode = (hashCode * 397) ^ (Pitch).GetHashCode();
				hashCode = (hashCode * 397) ^ (Yaw).GetHashCode();
				return hashCode;
			}
		}

		#endregion

		/// <summary>
		/// Prints the angles in whole degrees, so 1.5708 rad shows as 90.
		/// </summary>
		public override string ToString()
		{
			return string.Format(NumberFormatInfo.InvariantInfo,
				"R:{0:F0}, P:{1:F0}, Yaw:{2:F0}",
				Roll * 180 / Math.PI,
				Pitch * 180 / Math.PI,
				Yaw * 180 / Math.PI);
		}

		/// <summary>
		/// Unlike the helpers in CalibrationData and CalibrationDataHp, this wraps into [-π, π];
		/// for example, 4 rad becomes about -2.283, and exactly ±π is left unchanged.
		/// </summary>
		private static double Angle180(double a)
		{
			const double twoPI = 2 * Math.PI;
			const double piValue = Math.PI;

			while (true)
			{
				if (a < -piValue)
				{
					a = a + twoPI;
				}
				else
				{
					break;
				}
			}

			while (true)
			{
				if (a > piValue)
				{
					a = a - twoPI;
				}
				else
				{
					break;
				}
			}

			return a;
		}
	}
}
