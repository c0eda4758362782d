/*
 * Combines two high-precision one-side calibrations into a status and can turn them into a plain
 * CalibrationData. The status is not stored: it is recomputed from the sides each time Status is
 * read. GetStatus first requires both sides to be Done and to carry leveling data. It then adds
 * one flag for each failed check: leveling end times too far apart, movement during leveling, yaws
 * not half a turn apart, or pitch or roll magnitudes that differ. GetCalibrationData converts each
 * side using TimeOfCreation as the calibration time.
 */
using System;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.IMU.MotionDetection;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
	public sealed class CalibrationDataHp : IEquatable<CalibrationDataHp>
	{
		/// <summary>
		/// Equals π/180, which is one degree or about 0.01745 rad, and is used for the yaw, pitch
		/// and roll comparisons.
		/// </summary>
		public const double AngleToleranceRad = 2 * Math.PI / 360;

		/// <summary>
		/// About 0.0001745 rad: the largest DeltaYaw, DeltaPitch or DeltaRoll either side's
		/// leveling may have before MovementDuringLeveling is set.
		/// </summary>
		public const double DeltaToleranceRad = AngleToleranceRad / 100;

		/// <summary>
		/// 36,000,000 ms, or ten hours, which is compared with the gap between the two sides'
		/// LastTimestampMs.
		/// </summary>
		public const int MaxDeltaTime = 10 * 60 * 60 * 1000;

		private CalibrationDataOneSideHp side1;
		private CalibrationDataOneSideHp side2;
		private DateTime timeOfCreation;

		public CalibrationDataHp(
			CalibrationDataOneSideHp side1,
			CalibrationDataOneSideHp side2,
			DateTime timeOfCreation)
		{
			Side1 = side1;
			Side2 = side2;
			TimeOfCreation = timeOfCreation;
		}

		/// <summary>
		/// Both sides start NotStarted with no leveling, so Status reads Incomplete until both
		/// sides are replaced or finished.
		/// </summary>
		public CalibrationDataHp()
		{
			Side1 = new CalibrationDataOneSideHp(
				null, CalibrationHpOneSideStatus.NotStarted);
			Side2 = new CalibrationDataOneSideHp(
				null, CalibrationHpOneSideStatus.NotStarted);
			TimeOfCreation = DateTime.Now;
		}

		public CalibrationDataOneSideHp Side1
		{
			get { return side1; }
			set { side1 = value; }
		}

		public CalibrationDataOneSideHp Side2
		{
			get { return side2; }
			set { side2 = value; }
		}

		public CalibrationStatus Status
		{
			get { return GetStatus(Side1, Side2);}
		}

		public DateTime TimeOfCreation
		{
			get { return timeOfCreation; }
			set { timeOfCreation = value; }
		}

		#region IEquatable

		public bool Equals(CalibrationDataHp other)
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

			// The sides are compared with the static object.Equals, and CalibrationDataOneSideHp
			// has no Equals override, so this is reference equality.
			if (!Equals(Side1, other.Side1))
			{
				return false;
			}

			return Equals(Side2, other.Side2);
		}

		#endregion

		public CalibrationData GetCalibrationData()
		{
			CalibrationDataOneSide leveling1 =
				Side1 == null ? null : Side1.GetCalibrationDataOneSide(TimeOfCreation);
			CalibrationDataOneSide side2Leveling =
				Side2 == null ? null : Side2.GetCalibrationDataOneSide(TimeOfCreation);
			// The initializer runs after the CalibrationData constructor, so the status that
			// constructor derives from the converted sides and the current UTC time is replaced by
			// this object's own Status.
			return new CalibrationData(leveling1, side2Leveling)
			{
				Status = Status
			};
		}

		private static CalibrationStatus GetStatus(
			CalibrationDataOneSideHp a, CalibrationDataOneSideHp b)
		{
			if (a.Status != CalibrationHpOneSideStatus.Done ||
				b.Status != CalibrationHpOneSideStatus.Done)
			{
				return CalibrationStatus.Incomplete;
			}

			if (a.Leveling == null || b.Leveling == null)
			{
				return CalibrationStatus.Incomplete;
			}

			// Each failed check below ORs its flag into res, so several problems can be reported
			// together.
			var res = CalibrationStatus.Valid;
			if (Math.Abs(a.Leveling.LastTimestampMs - b.Leveling.LastTimestampMs) > MaxDeltaTime)
			{
				res |= CalibrationStatus.Timestamps12DoNotMatch;
			}

			if (a.Leveling.DeltaYaw > DeltaToleranceRad ||
				b.Leveling.DeltaYaw > DeltaToleranceRad)
			{
				res |= CalibrationStatus.MovementDuringLeveling;
			}

			if (a.Leveling.DeltaPitch > DeltaToleranceRad ||
				b.Leveling.DeltaPitch > DeltaToleranceRad)
			{
				res |= CalibrationStatus.MovementDuringLeveling;
			}

			if (a.Leveling.DeltaRoll > DeltaToleranceRad ||
				b.Leveling.DeltaRoll > DeltaToleranceRad)
			{
				res |= CalibrationStatus.MovementDuringLeveling;
			}

			double yaw1 = Angle180(a.Leveling.Yaw);
			double yaw2 = Angle180(b.Leveling.Yaw);
			// Example: yaws of 0.1 and 0.1+π differ by -π, which wraps to π, so the check passes
			// whichever side comes first.
			if (Math.Abs(Angle180(yaw1 - yaw2) - Math.PI) > AngleToleranceRad)
			{
				res |= CalibrationStatus.DeltaYawNot180;
			}

			// Magnitudes are taken before wrapping, so pitches of 0.3 and -0.3 count as matching.
			double pitch1 = Angle180(Math.Abs(a.Leveling.Pitch));
			double pitch2 = Angle180(Math.Abs(b.Leveling.Pitch));
			if (Math.Abs(pitch1 - pitch2) > AngleToleranceRad)
			{
				res |= CalibrationStatus.PitchNotInversed;
			}

			double roll1 = Angle180(Math.Abs(a.Leveling.Roll));
			double roll2 = Angle180(Math.Abs(b.Leveling.Roll));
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
			// Shifts by whole turns into [0, 2π] with both ends kept; for example, -π/2 becomes
			// 3π/2.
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
