using System;
using System.Globalization;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
	/// <summary>
	/// A service-side calibration information of the IMU for two sides.
	/// </summary>
	public sealed class CalibrationData : IEquatable<CalibrationData>
	{
		//1 min
		public const double MaximumTimeDifferenceSeconds = 60;

		//2 degrees
		public const double AngleToleranceRad = 2 * Math.PI / 360;

		#region JSON

		private CalibrationDataOneSide side1;
		private CalibrationDataOneSide side2;
		private CalibrationStatus status;

		/// <summary>
		/// CTOR for json deserialization only
		/// </summary>
		[Obsolete("CTOR for json deserialization only")]
		public CalibrationData()
		{
		}

		/// <summary>
		/// Contructs calibration data out of two one-side ones
		/// </summary>
		/// <param name="side1"></param>
		/// <param name="side2"></param>
		public CalibrationData(
			CalibrationDataOneSide side1,
			CalibrationDataOneSide side2)
		{
			Side1 = side1;
			Side2 = side2;
			// The status is computed against the current UTC time at construction; call
			// UpdateStatus to re-evaluate it against a server clock.
			Status = GetStatus(side1, side2, DateTimeOffset.UtcNow);
		}

		/// <summary>
		/// Readings for left-side of pole
		/// </summary>
		public CalibrationDataOneSide Side1
		{
			get { return side1; }
			set { side1 = value; }
		}

		/// <summary>
		/// Readings for right side of pole
		/// </summary>
		public CalibrationDataOneSide Side2
		{
			get { return side2; }
			set { side2 = value; }
		}

		public CalibrationStatus Status
		{
			get { return status; }
			set { status = value; }
		}

		/// <summary>
		/// If any of two sides is null, the state is Incomplete.
		/// </summary>
		public void UpdateStatus(DateTimeOffset serverTime)
		{
			Status = GetStatus(Side1, Side2, serverTime);
		}

		#endregion

		#region IEquatable

		public bool Equals(CalibrationData other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (Status != other.Status)
			{
				return false;
			}

			if (!Equals(Side1, other.Side1))
			{
				return false;
			}

			return Equals(Side2, other.Side2);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as CalibrationData);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = (Side1 != null ? Side1.GetHashCode() : 0);
				hashCode = (hashCode * 397)
					^ (Side2 != null ? Side2.GetHashCode() : 0);
				hashCode = (hashCode * 397)
					^ ((int) Status);
				return hashCode;
			}
		}

		#endregion

		public override string ToString()
		{
			if (Status != CalibrationStatus.Valid)
			{
				return string.Format(NumberFormatInfo.InvariantInfo,
					"Invalid {0}: {1} {2}", Status, Side1, Side2);
			}

			return string.Format(NumberFormatInfo.InvariantInfo,
				"Valid {0}", Side1.DateTime);
		}

		private static CalibrationStatus GetStatus(
			CalibrationDataOneSide a,
			CalibrationDataOneSide b,
			DateTimeOffset serverNow)
		{
			if (a == null || b == null)
			{
				return CalibrationStatus.Incomplete;
			}

			// Both the millisecond counters and the wall-clock times must agree within 60 s;
			// either one alone exceeding the limit rejects the pair before any angle checks run.
			double deltaTicks = Math.Abs(a.TimetampMs - b.TimetampMs) / 1000.0;
			double deltaTime = Math.Abs((a.DateTime - b.DateTime).TotalSeconds);
			if (deltaTicks > MaximumTimeDifferenceSeconds || deltaTime > MaximumTimeDifferenceSeconds)
			{
				return CalibrationStatus.Timestamps12DoNotMatch;
			}

			CalibrationStatus res = CalibrationStatus.Valid;

			double tc1 = (serverNow - a.DateTime).TotalHours;
			double tc2 = (serverNow - b.DateTime).TotalHours;
			// A side dated after serverNow gives a negative age and marks the data as outdated on
			// the server side.
			if (tc1 < 0 || tc2 < 0)
			{
				res |= CalibrationStatus.OutdatedServerSide;
			}

			double yaw1 = Angle180(a.Yaw);
			double yaw2 = Angle180(b.Yaw);
			// Both yaws are in [0, 2pi] and their difference is wrapped again, so readings of
			// 10deg and 190deg give exactly pi and pass, whatever their order.
			if (Math.Abs(Angle180(yaw1 - yaw2) - Math.PI) > AngleToleranceRad)
			{
				res |= CalibrationStatus.DeltaYawNot180;
			}

			//Roll and pitch are measured in double pendulum mode, the back sensor is inverted (180degree)
			double pitch1 = Angle180(Math.Abs(a.Pitch));
			double pitch2 = Angle180(Math.Abs(b.Pitch));
			if (Math.Abs(pitch1 - pitch2) > AngleToleranceRad)
			{
				res |= CalibrationStatus.PitchNotInversed;
			}

			double roll1 = Angle180(Math.Abs(a.Roll));
			double roll2 = Angle180(Math.Abs(b.Roll));
			if (Math.Abs(roll1 - roll2) > AngleToleranceRad)
			{
				res |= CalibrationStatus.RollNotInversed;
			}

			return res;
		}

		/// <summary>
		/// Converts an angle to [0,2pi] range
		/// </summary>
		private static double Angle180(double a)
		{
			const double twoPI = 2 * Math.PI;

			while (true)
			{
				if (a < 0)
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
				if (a > twoPI)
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
