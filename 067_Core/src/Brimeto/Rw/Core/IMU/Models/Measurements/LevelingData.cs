/*
 * Holds a summary of a window of IMU samples: the mean, range (max minus min) and sample standard
 * deviation of nine channels (three accelerations, roll, pitch, yaw, three gyro rates), plus an
 * odometer reading, first and last timestamps and a sample count. The values come either from an
 * OnlineStatistics accumulator of at least nine dimensions or from a flat 27-element array in the
 * same order, which Clone also uses. The derived methods turn the mean acceleration into tilt
 * figures. GetTrueAcceleration rotates it by the stored mean roll and pitch, and the drift-angle
 * methods measure the tilt that remains. The raw roll and pitch methods read the tilt from the
 * accelerometer alone, and GetRollPitch corrects them by calibration offsets.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Units;
using Brimeto.Rw.Core.Utils;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.IMU.Models.Measurements
{
	public sealed partial class LevelingData : IEquatable<LevelingData>
	{
		/// <summary>
		/// Copied through unchanged by both constructors and Clone; no method here interprets it.
		/// </summary>
		private int odometerRaw;

		private int firstTimestampMs;

		private int lastTimestampMs;

		private int dataCount;

		/// <summary>
		/// Means of the nine channels, taken from stats.Mean[0..8] or values[0..8]; accelX, accelY
		/// and accelZ feed every tilt computation below.
		/// </summary>
		private double accelX;

		private double accelY;

		private double accelZ;

		private double roll;

		private double pitch;

		private double yaw;

		private double gyroX;

		private double gyroY;

		private double gyroZ;

		/// <summary>
		/// Spread of each channel as max minus min, from the stats constructor or values[9..17];
		/// for example a max of 9.83 and a min of 9.79 give 0.04.
		/// </summary>
		private double deltaAccelX;

		private double deltaAccelY;

		private double deltaAccelZ;

		private double deltaRoll;

		private double deltaPitch;

		private double deltaYaw;

		private double deltaGyroX;

		private double deltaGyroY;

		private double deltaGyroZ;

		/// <summary>
		/// Sample standard deviations, from stats or values[18..26]; only the three acceleration
		/// ones are read below, in EstimateConfidenceInterval.
		/// </summary>
		private double stdAccelX;

		private double stdAccelY;

		private double stdAccelZ;

		private double stdRoll;

		private double stdPitch;

		private double stdYaw;

		private double stdGyroX;

		private double stdGyroY;

		private double stdGyroZ;

		public int OdometerRaw
		{
			get
			{
				return odometerRaw;
			}
			set
			{
				odometerRaw = value;
			}
		}

		public int FirstTimestampMs
		{
			get
			{
				return firstTimestampMs;
			}
			set
			{
				firstTimestampMs = value;
			}
		}

		public int LastTimestampMs
		{
			get
			{
				return lastTimestampMs;
			}
			set
			{
				lastTimestampMs = value;
			}
		}

		public int DataCount
		{
			get
			{
				return dataCount;
			}
			set
			{
				dataCount = value;
			}
		}

		public double AccelX
		{
			get
			{
				return accelX;
			}
			set
			{
				accelX = value;
			}
		}

		public double AccelY
		{
			get
			{
				return accelY;
			}
			set
			{
				accelY = value;
			}
		}

		public double AccelZ
		{
			get
			{
				return accelZ;
			}
			set
			{
				accelZ = value;
			}
		}

		public double Roll
		{
			get
			{
				return roll;
			}
			set
			{
				roll = value;
			}
		}

		public double Pitch
		{
			get
			{
				return pitch;
			}
			set
			{
				pitch = value;
			}
		}

		public double Yaw
		{
			get
			{
				return yaw;
			}
			set
			{
				yaw = value;
			}
		}

		public double GyroX
		{
			get
			{
				return gyroX;
			}
			set
			{
				gyroX = value;
			}
		}

		public double GyroY
		{
			get
			{
				return gyroY;
			}
			set
			{
				gyroY = value;
			}
		}

		public double GyroZ
		{
			get
			{
				return gyroZ;
			}
			set
			{
				gyroZ = value;
			}
		}

		public double DeltaAccelX
		{
			get
			{
				return deltaAccelX;
			}
			set
			{
				deltaAccelX = value;
			}
		}

		public double DeltaAccelY
		{
			get
			{
				return deltaAccelY;
			}
			set
			{
				deltaAccelY = value;
			}
		}

		public double DeltaAccelZ
		{
			get
			{
				return deltaAccelZ;
			}
			set
			{
				deltaAccelZ = value;
			}
		}

		public double DeltaRoll
		{
			get
			{
				return deltaRoll;
			}
			set
			{
				deltaRoll = value;
			}
		}

		public double DeltaPitch
		{
			get
			{
				return deltaPitch;
			}
			set
			{
				deltaPitch = value;
			}
		}

		public double DeltaYaw
		{
			get
			{
				return deltaYaw;
			}
			set
			{
				deltaYaw = value;
			}
		}

		public double DeltaGyroX
		{
			get
			{
				return deltaGyroX;
			}
			set
			{
				deltaGyroX = value;
			}
		}

		public double DeltaGyroY
		{
			get
			{
				return deltaGyroY;
			}
			set
			{
				deltaGyroY = value;
			}
		}

		public double DeltaGyroZ
		{
			get
			{
				return deltaGyroZ;
			}
			set
			{
				deltaGyroZ = value;
			}
		}

		public double StdAccelX
		{
			get
			{
				return stdAccelX;
			}
			set
			{
				stdAccelX = value;
			}
		}

		public double StdAccelY
		{
			get
			{
				return stdAccelY;
			}
			set
			{
				stdAccelY = value;
			}
		}

		public double StdAccelZ
		{
			get
			{
				return stdAccelZ;
			}
			set
			{
				stdAccelZ = value;
			}
		}

		public double StdRoll
		{
			get
			{
				return stdRoll;
			}
			set
			{
				stdRoll = value;
			}
		}

		public double StdPitch
		{
			get
			{
				return stdPitch;
			}
			set
			{
				stdPitch = value;
			}
		}

		public double StdYaw
		{
			get
			{
				return stdYaw;
			}
			set
			{
				stdYaw = value;
			}
		}

		public double StdGyroX
		{
			get
			{
				return stdGyroX;
			}
			set
			{
				stdGyroX = value;
			}
		}

		public double StdGyroY
		{
			get
			{
				return stdGyroY;
			}
			set
			{
				stdGyroY = value;
			}
		}

		public double StdGyroZ
		{
			get
			{
				return stdGyroZ;
			}
			set
			{
				stdGyroZ = value;
			}
		}

		/// <summary>
		/// Leaves every field at zero so a deserializer can fill the public setters; the Obsolete
		/// attribute makes direct calls raise a compiler warning.
		/// </summary>
		[Obsolete("CTOR for deserialization only")]
		public LevelingData()
		{
		}

		/// <summary>
		/// Takes the first nine dimensions of the accumulator in a fixed channel order (0-2
		/// acceleration, 3-5 roll, pitch, yaw, 6-8 gyro); any dimensions past the ninth are
		/// ignored. The timestamps and odometer value are stored as given, with no check that first
		/// comes before last.
		/// </summary>
		public LevelingData(int odometerRaw, int firstTimestampMs, int lastTimestampMs, OnlineStatistics stats)
		{
			// A null accumulator and one with fewer than nine dimensions both throw
			// ArgumentException, not ArgumentNullException.
			if (stats == null || stats.Dim < 9)
			{
				throw new ArgumentException("Must be a 9-dimensional or greater statistic", "stats");
			}
			OdometerRaw = odometerRaw;
			FirstTimestampMs = firstTimestampMs;
			LastTimestampMs = lastTimestampMs;
			// The count comes from the accumulator itself, so it matches the samples behind the
			// stored means and deviations.
			DataCount = stats.Count;
			AccelX = stats.Mean[0];
			AccelY = stats.Mean[1];
			AccelZ = stats.Mean[2];
			Roll = stats.Mean[3];
			Pitch = stats.Mean[4];
			Yaw = stats.Mean[5];
			GyroX = stats.Mean[6];
			GyroY = stats.Mean[7];
			GyroZ = stats.Mean[8];
			DeltaAccelX = stats.Max[0] - stats.Min[0];
			DeltaAccelY = stats.Max[1] - stats.Min[1];
			DeltaAccelZ = stats.Max[2] - stats.Min[2];
			DeltaRoll = stats.Max[3] - stats.Min[3];
			DeltaPitch = stats.Max[4] - stats.Min[4];
			DeltaYaw = stats.Max[5] - stats.Min[5];
			DeltaGyroX = stats.Max[6] - stats.Min[6];
			DeltaGyroY = stats.Max[7] - stats.Min[7];
			DeltaGyroZ = stats.Max[8] - stats.Min[8];
			// Uses the sample standard deviation, the figure later combined with DataCount in the
			// 95% interval.
			StdAccelX = stats.SampleStandardDeviation[0];
			StdAccelY = stats.SampleStandardDeviation[1];
			StdAccelZ = stats.SampleStandardDeviation[2];
			StdRoll = stats.SampleStandardDeviation[3];
			StdPitch = stats.SampleStandardDeviation[4];
			StdYaw = stats.SampleStandardDeviation[5];
			StdGyroX = stats.SampleStandardDeviation[6];
			StdGyroY = stats.SampleStandardDeviation[7];
			StdGyroZ = stats.SampleStandardDeviation[8];
		}

		/// <summary>
		/// Flat layout: indices 0-8 are means, 9-17 ranges and 18-26 standard deviations, each
		/// block ordered accel X, Y, Z, roll, pitch, yaw, gyro X, Y, Z. Clone builds exactly this
		/// array, so reordering here means reordering there too.
		/// </summary>
		public LevelingData(int odometerRaw, int firstTimestampMs, int lastTimestampMs, int dataCount, double[] values)
		{
			// Any length other than exactly 27 throws, including a longer array; dataCount is
			// stored without any check against the values.
			if (values == null || values.Length != 27)
			{
				throw new ArgumentException("Must be a 27-element array", "values");
			}
			OdometerRaw = odometerRaw;
			FirstTimestampMs = firstTimestampMs;
			LastTimestampMs = lastTimestampMs;
			DataCount = dataCount;
			AccelX = values[0];
			AccelY = values[1];
			AccelZ = values[2];
			Roll = values[3];
			Pitch = values[4];
			Yaw = values[5];
			GyroX = values[6];
			GyroY = values[7];
			GyroZ = values[8];
			DeltaAccelX = values[9];
			DeltaAccelY = values[10];
			DeltaAccelZ = values[11];
			DeltaRoll = values[12];
			DeltaPitch = values[13];
			DeltaYaw = values[14];
			DeltaGyroX = values[15];
			DeltaGyroY = values[16];
			DeltaGyroZ = values[17];
			StdAccelX = values[18];
			StdAccelY = values[19];
			StdAccelZ = values[20];
			StdRoll = values[21];
			StdPitch = values[22];
			StdYaw = values[23];
			StdGyroX = values[24];
			StdGyroY = values[25];
			StdGyroZ = values[26];
		}

		/// <summary>
		/// Compares every field and returns false at the first difference; double.Equals treats two
		/// NaN values as equal, so a record with NaN fields still equals its own Clone.
		/// </summary>
		public bool Equals(LevelingData other)
		{
			if (ReferenceEquals(null, other) || !OdometerRaw.Equals(other.OdometerRaw) || !FirstTimestampMs.Equals(other.FirstTimestampMs) || !LastTimestampMs.Equals(other.LastTimestampMs) || !DataCount.Equals(other.DataCount) || !AccelX.Equals(other.AccelX) || !AccelY.Equals(other.AccelY) || !AccelZ.Equals(other.AccelZ) || !Roll.Equals(other.Roll) || !Pitch.Equals(other.Pitch) || !Yaw.Equals(other.Yaw) || !GyroX.Equals(other.GyroX) || !GyroY.Equals(other.GyroY) || !GyroZ.Equals(other.GyroZ) || !DeltaAccelX.Equals(other.DeltaAccelX) || !DeltaAccelY.Equals(other.DeltaAccelY) || !DeltaAccelZ.Equals(other.DeltaAccelZ) || !DeltaRoll.Equals(other.DeltaRoll) || !DeltaPitch.Equals(other.DeltaPitch) || !DeltaYaw.Equals(other.DeltaYaw) || !DeltaGyroX.Equals(other.DeltaGyroX) || !DeltaGyroY.Equals(other.DeltaGyroY) || !DeltaGyroZ.Equals(other.DeltaGyroZ) || !StdAccelX.Equals(other.StdAccelX) || !StdAccelY.Equals(other.StdAccelY) || !StdAccelZ.Equals(other.StdAccelZ) || !StdRoll.Equals(other.StdRoll) || !StdPitch.Equals(other.StdPitch) || !StdYaw.Equals(other.StdYaw) || !StdGyroX.Equals(other.StdGyroX) || !StdGyroY.Equals(other.StdGyroY) || !StdGyroZ.Equals(other.StdGyroZ))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			// A null or any object that is not a LevelingData gives false through the null check
			// in Equals(LevelingData).
			return Equals(obj as LevelingData);
		}

		public override int GetHashCode()
		{
			// Folds all 31 fields in the same order as Equals, multiplying the running value by
			// 397 and XOR-ing in the next field's hash, so records that compare equal hash alike.
			return (((((((((((((((((((((((((((((OdometerRaw * 397 ^ FirstTimestampMs) * 397 ^ LastTimestampMs) * 397 ^ DataCount) * 397 ^ AccelX.GetHashCode()) * 397 ^ AccelY.GetHashCode()) * 397 ^ AccelZ.GetHashCode()) * 397 ^ Roll.GetHashCode()) * 397 ^ Pitch.GetHashCode()) * 397 ^ Yaw.GetHashCode()) * 397 ^ GyroX.GetHashCode()) * 397 ^ GyroY.GetHashCode()) * 397 ^ GyroZ.GetHashCode()) * 397 ^ DeltaAccelX.GetHashCode()) * 397 ^ DeltaAccelY.GetHashCode()) * 397 ^ DeltaAccelZ.GetHashCode()) * 397 ^ DeltaRoll.GetHashCode()) * 397 ^ DeltaPitch.GetHashCode()) * 397 ^ DeltaYaw.GetHashCode()) * 397 ^ DeltaGyroX.GetHashCode()) * 397 ^ DeltaGyroY.GetHashCode()) * 397 ^ DeltaGyroZ.GetHashCode()) * 397 ^ StdAccelX.GetHashCode()) * 397 ^ StdAccelY.GetHashCode()) * 397 ^ StdAccelZ.GetHashCode()) * 397 ^ StdRoll.GetHashCode()) * 397 ^ StdPitch.GetHashCode()) * 397 ^ StdYaw.GetHashCode()) * 397 ^ StdGyroX.GetHashCode()) * 397 ^ StdGyroY.GetHashCode()) * 397 ^ StdGyroZ.GetHashCode();
		}

		public override string ToString()
		{
			// Only the hours (0-23) and minutes of the first timestamp are printed; for example
			// 5,400,000 ms shows as Start(01 hr 30 min), and whole days are dropped.
			TimeSpan timeSpan = TimeSpan.FromMilliseconds(FirstTimestampMs);
			Angle angle = EstimateDriftAngleRoll();
			Angle angle2 = EstimateDriftAnglePitch();
			Vector3D trueAcceleration = GetTrueAcceleration();
			Vector3D vector3D = EstimateConfidenceInterval();
			// The invariant culture keeps the decimal separator a dot whatever the machine's
			// locale; the rotated acceleration and its per-axis 95% interval are shown to three
			// decimals.
			return string.Format(NumberFormatInfo.InvariantInfo, "Accel(<{0:F3}, {1:F3}, {2:F3}>), 95% CI(<{3:F3}, {4:F3}, {5:F3}>), Start({6:D2} hr {7:D2} min)", trueAcceleration.X, trueAcceleration.Y, trueAcceleration.Z, vector3D.X, vector3D.Y, vector3D.Z, timeSpan.Hours, timeSpan.Minutes);
		}

		public LevelingData Clone()
		{
			// Same order as the 27-element constructor expects; going through that constructor
			// gives the copy its own fields.
			double[] values = new double[27]
			{
				AccelX, AccelY, AccelZ, Roll, Pitch, Yaw, GyroX, GyroY, GyroZ, DeltaAccelX,
				DeltaAccelY, DeltaAccelZ, DeltaRoll, DeltaPitch, DeltaYaw, DeltaGyroX, DeltaGyroY, DeltaGyroZ, StdAccelX, StdAccelY,
				StdAccelZ, StdRoll, StdPitch, StdYaw, StdGyroX, StdGyroY, StdGyroZ
			};
			return new LevelingData(OdometerRaw, FirstTimestampMs, LastTimestampMs, DataCount, values);
		}

		public Vector3D GetAccelerationRaw()
		{
			return new Vector3D(AccelX, AccelY, AccelZ);
		}

		/// <summary>
		/// The measured acceleration turned from the IMU's axes into the level frame by the IMU's
		/// own roll and pitch. With a perfect attitude it points straight along Z; any tilt left
		/// is the drift between the attitude and the accelerometers.
		/// </summary>
		public Vector3D GetTrueAcceleration()
		{
			// Only Pitch and Roll vary here; the first argument is fixed at zero, so the result
			// does not depend on the stored Yaw.
			TrolleyIMUDataPoint.ComputeCoordinateSystem(0.0, Pitch, Roll, out Vector3D forward, out Vector3D right, out Vector3D up);
			// Each raw axis scales its basis vector (X along right, Y along forward, Z along up),
			// and the sum is the same acceleration expressed in the level frame.
			return (right * AccelX) + (forward * AccelY) + (up * AccelZ);
		}

		/// <summary>
		/// Total leftover tilt, in radians, between the rotated acceleration and the Z axis,
		/// whatever its direction; the roll and pitch variants below split it into two signed
		/// components.
		/// </summary>
		public Angle EstimateDriftAngle()
		{
			Vector3D trueAcceleration = GetTrueAcceleration();
			return Angle.FromRad(trueAcceleration.Angle(Vector3D.ZAxis));
		}

		public Angle EstimateDriftAngleRoll()
		{
			Vector3D trueAcceleration = GetTrueAcceleration();
			// Atan2 keeps the sign of the tilt: X = 0.1 and Z = 9.81 give about -0.0102 rad, and X
			// = 0.1 with Z = 0 gives -π/2 rather than a division error.
			return Angle.FromRad(Math.Atan2(-trueAcceleration.X, trueAcceleration.Z));
		}

		public Angle EstimateDriftAnglePitch()
		{
			Vector3D trueAcceleration = GetTrueAcceleration();
			// Same as the roll estimate but on Y and without the sign flip, so a positive Y gives
			// a positive angle.
			return Angle.FromRad(Math.Atan2(trueAcceleration.Y, trueAcceleration.Z));
		}

		public double GetAccelerationRollRaw()
		{
			// Roll from the accelerometer alone, in radians, ignoring the stored Roll; with AccelY
			// = 0, an AccelZ of -9.81 gives 0 and an AccelZ of +9.81 gives π.
			return Math.Atan2(AccelY, -AccelZ);
		}

		public double GetAccelerationPitchRaw()
		{
			Vector3D accelerationRaw = GetAccelerationRaw();
			// The result lies in -π/2..π/2; X = -4.905 with length 9.81 gives asin(0.5) ≈ 0.524
			// rad. If all three means are zero the ratio is 0/0, so the result is NaN.
			return Math.Asin(-accelerationRaw.X / accelerationRaw.Length());
		}

		public Vector3D EstimateConfidenceInterval()
		{
			// Each acceleration axis gets its own interval from DataCount and that axis's sample
			// standard deviation, and the three come back as X, Y and Z of one vector.
			return new Vector3D(OnlineStatistics.ComputeConfidence95Interval(DataCount, StdAccelX), OnlineStatistics.ComputeConfidence95Interval(DataCount, StdAccelY), OnlineStatistics.ComputeConfidence95Interval(DataCount, StdAccelZ));
		}

		public void GetRollPitch(IMUCalibration calibration, out double roll, out double pitch)
		{
			if (calibration == null)
			{
				throw new ArgumentNullException("calibration");
			}
			// The offsets are subtracted directly from radian angles, so the calibration must
			// supply them in radians too.
			roll = GetAccelerationRollRaw() - calibration.MechanicalRollOffset;
			pitch = GetAccelerationPitchRaw() - calibration.MechanicalPitchOffset;
		}

		public Vector3D GetCorrectedForwardDirection(Vector3D oldDirectionForward, IMUCalibration calibration)
		{
			GetRollPitch(calibration, out var roll, out var pitch);
			double z = oldDirectionForward.HorizontalAngle();
			// The Y axis is tilted about X by the calibrated pitch and turned about Z by the
			// negated horizontal angle of oldDirectionForward. The old vector contributes only
			// that horizontal angle, so any tilt it carried is replaced.
			return (Matrix3D.Rotate(Vector3D.ZAxis, -z) * Matrix3D.Rotate(Vector3D.XAxis, pitch)) * Vector3D.YAxis;
		}
	}
}
