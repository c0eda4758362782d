/*
 * Holds one decoded IMU sample: timing, odometer and gauge counts, attitude, position, integrated
 * gyro and accelerometer values, and status flags with CRCs. The helper methods read only the
 * MechanicalStatus and ConfigStatus flags to classify the sample as erroneous, initializing,
 * warning or valid. ToString builds a one-line summary from that classification plus time, status
 * flags, alignment time and temperature. MotionDetector reads the accelerations and gyro values
 * together with their integral times, and divides the former by the latter to get rates.
 */
using System.Text;
using System.Globalization;

namespace Brimeto.Rw.Core.IMU.Models
{
	/// <summary>
	/// A plain property bag with no validation, so any combination of values and flags can be set.
	/// </summary>
	public class ImuDataMessage : IImuDataMessage
	{
	
		public int TimestampMs
		{
			get;
			set;
		}

		public int OdometerRaw
		{
			get;
			set;
		}

		public int GaugeRaw
		{
			get;
			set;
		}

		public int LastTriggerMs
		{
			get;
			set;
		}

		public string ImuHeader
		{
			get;
			set;
		}

		public int MessageCounter
		{
			get;
			set;
		}

		public double Roll
		{
			get;
			set;
		}

		public double Pitch
		{
			get;
			set;
		}

		public double Yaw
		{
			get;
			set;
		}

		public double Latitude
		{
			get;
			set;
		}

		public double Longitude
		{
			get;
			set;
		}

		public double Height
		{
			get;
			set;
		}

		public IMUConfigurationStatus ConfigStatus
		{
			get;
			set;
		}

		public IMUMechanizationStatus MechanicalStatus
		{
            get;
            set;
		}

		public float ImuTemperatureCelcius
		{
			get;
			set;
		}

		public double GyroX
		{
			get;
			set;
		}

		public double GyroY
		{
			get;
			set;
		}

		public double GyroZ
		{
			get;
			set;
		}

		public ImuSensorStatus GyroStatus
		{ 
			get;
			set;
		}

		//counters
		public double AccelerationX
		{
			get;
			set;
		}

		public double AccelerationY
		{
			get;
			set;
		}

		public double AccelerationZ
		{
			get;
			set;
		}

		public ImuSensorStatus AccelerometerStatus
		{

			get;
			set;
		}

		/// <summary>
		/// Divisor that MotionDetector applies to GyroX, GyroY and GyroZ.
		/// </summary>
		public double GyroIntegralTime
		{
			get;
			set;
		}

		/// <summary>
		/// Divisor that MotionDetector applies to AccelerationX, AccelerationY and AccelerationZ.
		/// </summary>
		public double AccelerometerIntegralTime
		{
			get;
			set;
		}

		public float AlignmentTimeRemainingSeconds
		{
			get;
			set;
		}

		public double EarthRateN
		{
			get;
			set;
		}

		public double EarthRateE
		{
			get;
			set;
		}

		public double EarthRateD
		{
			get;
			set;
		}

		public ushort InputCrc
		{
			get;
			set;
		}

		public ushort DataCrc
		{
			get;
			set;
		}

		//Convenient helper methods

		/// <summary>
		/// Does this message have any errors?
		/// </summary>
		/// <returns>true, if has error was gotten, false otherwise.</returns>
		public bool HasError()
		{
			// An error is a mechanization no-go flag or a configuration message error; either flag
			// on its own is enough.
			return (MechanicalStatus.HasFlag(IMUMechanizationStatus.MechanicalNoGo)) ||
				(ConfigStatus.HasFlag(IMUConfigurationStatus.ConfigMsgError));
		}

		/// <summary>
		/// Is IMU initializing?
		/// </summary>
		/// <returns><c>true</c> if initializing, <c>false</c> otherwise.</returns>
		public bool IsInitializing() {
			// Returns true while the data valid flag is not yet set.
			return (MechanicalStatus & IMUMechanizationStatus.DataValid) == 0;

		}

		/// <summary>
		/// Has warning?
		/// </summary>
		/// <returns>true, if warning was gotten, false otherwise.</returns>
		public bool HasWarning()
		{
			// A mechanization warning or an implausible earth rate each count as a warning.
			return (MechanicalStatus.HasFlag(IMUMechanizationStatus.MechanicalWarning)) ||
				(ConfigStatus.HasFlag(IMUConfigurationStatus.EarthRateNotPlausible));
		}

		public bool IsValid()
		{
			// Tests the same DataValid flag that IsInitializing checks, but uses HasFlag instead
			// of a mask compare.
			return MechanicalStatus.HasFlag(IMUMechanizationStatus.DataValid);
		}

		public override string ToString()
		{
			var ci = CultureInfo.InvariantCulture;
			var sb = new StringBuilder(256);
			bool hasError = HasError();
			// The status letter follows a fixed priority: N beats I, which beats W. A valid sample
			// with no warning gets no letter, so the text starts with " (M=".
			if (hasError) {
				sb.Append("N");
			} else if (IsInitializing()) {
				sb.Append("I");
			} else if (HasWarning()) {
				sb.Append("W");
			}
			// Milliseconds become seconds, so 12345 prints as "(M=12.345)"; the invariant culture
			// keeps the dot as decimal separator.
			sb.AppendFormat(ci, " (M={0})", (TimestampMs / 1000.0));
			// Enums append their ToString text, so combined flags print as a comma-separated list
			// of names.
			sb.Append(MechanicalStatus);
			sb.Append('|');
			sb.Append(ConfigStatus);

			// The remaining alignment time is printed only while it is positive.
			if (AlignmentTimeRemainingSeconds > 0) {
				sb.AppendFormat(ci, ". ALign={0},T(AlignCounter)={1}°C", AlignmentTimeRemainingSeconds, ImuTemperatureCelcius);
			} else {
				sb.AppendFormat(ci, ", T(Align counter)={0}°C", ImuTemperatureCelcius);
			}
			return sb.ToString();
		}
	}
}
