/*
 * Gathers IMU samples into a statistics window and decides whether the vehicle stood still long
 * enough to produce a leveling result. Update must be called once per IMU sample. Once every
 * imuFrequency samples it runs checks in a fixed order: odometer change, acceleration range and
 * gyro range, then, outside alignment, attitude range and acceleration outliers. The first failing
 * check clears the window, raises Reset and returns a matching status. When the window reaches its
 * sample threshold while stable and not aligning, a LevelingData is built and LevelingAvailable is
 * raised, at most once per minute unless a special request says otherwise. The window restarts
 * either way.
 */
using System;
using System.Globalization;
using System.Threading;
using Brimeto.Rw.Core.IMU.Models;
using Brimeto.Rw.Core.IMU.Models.Config;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.Filter.IIR;
using Brimeto.Rw.Core.Utils;

namespace Brimeto.Rw.Core.IMU.MotionDetection
{
	public sealed class MotionDetector
	{
		/// <summary>
		/// 60000 ms: a new result is published only if the previous one is older than one minute.
		/// </summary>
		private const int MaxLevelingAgeMs = 60000;
		/// <summary>
		/// Upper limit for the max-minus-min spread of any of the three acceleration rates within
		/// the window.
		/// </summary>
		private const double MaxStabilityCoefficient = 1.0;
		/// <summary>
		/// Gyro rates are converted with 180/π into deg/s for the reason text, so 0.02 corresponds
		/// to about 1.15 deg/s.
		/// </summary>
		private const double MaxGyroInstability = 0.02;
		/// <summary>
		/// Limit on how many sample standard deviations any acceleration may lie from its mean.
		/// </summary>
		private const double MaxAccelerometerInstability = 6;
		/// <summary>
		/// Used as the allowed odometer change in pulses: 5 while aligning, and 0
		/// (MotionWaitPeriod) otherwise.
		/// </summary>
		private const int InitialWaitPeriod = 5;
		private const int MotionWaitPeriod = 0;
		/// <summary>
		/// Attitude range limit; converted with 180/π it is about 0.057 deg.
		/// </summary>
		private const double MaxRollPitchYawInstability = 0.001;

		private readonly int imuFrequency;
		/// <summary>
		/// Default window length in samples, e.g. 10 s × 100 Hz = 1000.
		/// </summary>
		private readonly int maxDataCount;
		/// <summary>
		/// Set equal to imuFrequency, so stability checks run once per second of samples.
		/// </summary>
		private readonly int reportFrequency;
		/// <summary>
		/// Collects ten channels in the order AddData receives them: indexes 0–2 accelerations, 3–5
		/// roll/pitch/yaw, 6–8 gyros, 9 odometer.
		/// </summary>
		private readonly OnlineStatistics statistics;
		private readonly FrequencyFilterSettings filterSettings;
		/// <summary>
		/// These stay null unless a filter type is configured; IsFiltering tests only the X filter.
		/// </summary>
		private readonly IIRNotchFilter accelerationXFilter;
		private readonly IIRNotchFilter accelerationYFilter;
		private readonly IIRNotchFilter accelerationZFilter;

		//state variables
		private bool timeStarted;
		/// <summary>
		/// Previous isAligning value; any change restarts the detector.
		/// </summary>
		private bool wasAligning;
		/// <summary>
		/// Timestamp of the first sample in the current window, passed to LevelingData as its
		/// start.
		/// </summary>
		private int startTimestampMs;
		/// <summary>
		/// Volatile so threads reading LatestLevelingResult see the latest reference assigned by
		/// Update.
		/// </summary>
		private volatile LevelingData latestLevelingResult;
		/// <summary>
		/// When set, this overrides the window length and can skip the one-minute wait. It is
		/// cleared only when a result is published.
		/// </summary>
		private SpecialLevelingRequest specialRequest;

		//events
		private EventHandler<MotionDetectorResetEventArgs> reset;
		private EventHandler<LevelingAvailableEventArgs> levelingAvailable;
		private EventHandler<TimeElapsedEventArgs> secondElapsed;

		public MotionDetector(int imuFreqency)
			: this(imuFreqency, FrequencyFilterSettings.None)
		{
		}

		/// <summary>
		/// The third argument is the length of a leveling window in seconds.
		/// </summary>
		public MotionDetector(int imuFreqency, FrequencyFilterSettings filterSettings)
			: this(imuFreqency, filterSettings, 10)
		{
		}

		/// <summary>
		/// A window holds levelingSeconds of samples; the stability checks run once a second. A
		/// notch filter setting filters the three accelerations.
		/// </summary>
		public MotionDetector(int imuFreqency, FrequencyFilterSettings filterSettings, int levelingSeconds)
		{
			imuFrequency = imuFreqency;
			maxDataCount = levelingSeconds * imuFreqency;
			reportFrequency = imuFreqency;
			statistics = new OnlineStatistics();
			// A null argument falls back to no filtering.
			this.filterSettings = filterSettings ?? FrequencyFilterSettings.None;
			// One notch filter per axis, because each filter keeps its own history of past
			// samples.
			if (this.filterSettings.Type != FrequencyFilterSettings.FilterType.None) {
				accelerationXFilter = new IIRNotchFilter(this.filterSettings.FilterFrequency, this.filterSettings.Quality, imuFreqency);
				accelerationYFilter = new IIRNotchFilter(this.filterSettings.FilterFrequency, this.filterSettings.Quality, imuFreqency);
				accelerationZFilter = new IIRNotchFilter(this.filterSettings.FilterFrequency, this.filterSettings.Quality, imuFreqency);
			}
		}

		public int IMUFreqency
		{
			get { return imuFrequency; }
		}

		public bool IsFiltering
		{
			get { return accelerationXFilter != null; }
		}

		public double FilterFrequency
		{
			// Read from the settings even when no filter was created.
			get { return FilterSettings.FilterFrequency; }
		}

		public int MaxDataCount
		{
			get { return maxDataCount; }
		}

		public double NotchQuality
		{
			get { return FilterSettings.Quality; }
		}

		public FrequencyFilterSettings FilterSettings
		{
			get { return filterSettings; }
		}

		public LevelingData LatestLevelingResult
		{
			get { return latestLevelingResult; }
		}

		public SpecialLevelingRequest SpecialRequest
		{
			get { return specialRequest; }
			set { specialRequest = value; }
		}

		public event EventHandler<MotionDetectorResetEventArgs> Reset
		{
			// Lock-free subscribe: combine with the current delegate, then swap only if the field
			// is still unchanged, retrying otherwise, so handlers can be added from any thread.
			add { EventHandler<MotionDetectorResetEventArgs> eventHandler = this.reset; EventHandler<MotionDetectorResetEventArgs> eventHandler2; do { eventHandler2 = eventHandler; eventHandler = Interlocked.CompareExchange<EventHandler<MotionDetectorResetEventArgs>>(ref this.reset, (EventHandler<MotionDetectorResetEventArgs>)Delegate.Combine(eventHandler2, value), eventHandler); } while (eventHandler != eventHandler2); }
			remove { EventHandler<MotionDetectorResetEventArgs> eventHandler = this.reset; EventHandler<MotionDetectorResetEventArgs> eventHandler2; do { eventHandler2 = eventHandler; eventHandler = Interlocked.CompareExchange<EventHandler<MotionDetectorResetEventArgs>>(ref this.reset, (EventHandler<MotionDetectorResetEventArgs>)Delegate.Remove(eventHandler2, value), eventHandler); } while (eventHandler != eventHandler2); }
		}

		public event EventHandler<LevelingAvailableEventArgs> LevelingAvailable
		{
			add { EventHandler<LevelingAvailableEventArgs> eventHandler = this.levelingAvailable; EventHandler<LevelingAvailableEventArgs> eventHandler2; do { eventHandler2 = eventHandler; eventHandler = Interlocked.CompareExchange<EventHandler<LevelingAvailableEventArgs>>(ref this.levelingAvailable, (EventHandler<LevelingAvailableEventArgs>)Delegate.Combine(eventHandler2, value), eventHandler); } while (eventHandler != eventHandler2); }
			remove { EventHandler<LevelingAvailableEventArgs> eventHandler = this.levelingAvailable; EventHandler<LevelingAvailableEventArgs> eventHandler2; do { eventHandler2 = eventHandler; eventHandler = Interlocked.CompareExchange<EventHandler<LevelingAvailableEventArgs>>(ref this.levelingAvailable, (EventHandler<LevelingAvailableEventArgs>)Delegate.Remove(eventHandler2, value), eventHandler); } while (eventHandler != eventHandler2); }
		}

		public event EventHandler<TimeElapsedEventArgs> SecondElapsed
		{
			add { EventHandler<TimeElapsedEventArgs> eventHandler = this.secondElapsed; EventHandler<TimeElapsedEventArgs> eventHandler2; do { eventHandler2 = eventHandler; eventHandler = Interlocked.CompareExchange<EventHandler<TimeElapsedEventArgs>>(ref this.secondElapsed, (EventHandler<TimeElapsedEventArgs>)Delegate.Combine(eventHandler2, value), eventHandler); } while (eventHandler != eventHandler2); }
			remove { EventHandler<TimeElapsedEventArgs> eventHandler = this.secondElapsed; EventHandler<TimeElapsedEventArgs> eventHandler2; do { eventHandler2 = eventHandler; eventHandler = Interlocked.CompareExchange<EventHandler<TimeElapsedEventArgs>>(ref this.secondElapsed, (EventHandler<TimeElapsedEventArgs>)Delegate.Remove(eventHandler2, value), eventHandler); } while (eventHandler != eventHandler2); }
		}

		/// <summary>
		/// Clears the statistics window and raises Reset; timeStarted is left for callers to
		/// manage.
		/// </summary>
		public void ResetDetector(string reason)
		{
			statistics.Reset();
			// The handler is copied first, so an unsubscribe on another thread cannot null it
			// between the check and the call.
			EventHandler<MotionDetectorResetEventArgs> eventHandler = reset;
			if (eventHandler != null) {
				eventHandler(this, new MotionDetectorResetEventArgs(reason));
			}
		}

		public MotionDetectorStatus Update(ImuDataMessage raw, bool isAligning)
		{
			// A special request sets its own length, e.g. Duration 5 at 100 Hz gives 500 samples.
			int samplesThreshold = maxDataCount;
			if (SpecialRequest != null) {
				samplesThreshold = SpecialRequest.Duration * imuFrequency;
			}

			// On the first call wasAligning is false, so a first sample with isAligning true also
			// triggers a reset.
			if (isAligning != wasAligning) {
				ResetDetector("Alignment started:" + isAligning);
				wasAligning = isAligning;
				// Clearing the flag makes the next call restart the window timing at this sample's
				// timestamp.
				timeStarted = false;
				latestLevelingResult = null;
			}

			int odometerRaw = raw.OdometerRaw;
			int timestampMs = raw.TimestampMs;
			StartTimeIfNotAlready(timestampMs);

			double accIntegralTime = raw.AccelerometerIntegralTime;
			double gyroIntegralTime = raw.GyroIntegralTime;

			// Accelerations and gyros are divided by their integral times to get rates. Only the
			// accelerations go through the notch filters; attitude and odometer are stored as
			// received.
			if (IsFiltering) {
				statistics.AddData(
					accelerationXFilter.Filter(raw.AccelerationX / accIntegralTime),
					accelerationYFilter.Filter(raw.AccelerationY / accIntegralTime),
					accelerationZFilter.Filter(raw.AccelerationZ / accIntegralTime),
					raw.Roll,
					raw.Pitch,
					raw.Yaw,
					raw.GyroX / gyroIntegralTime,
					raw.GyroY / gyroIntegralTime,
					raw.GyroZ / gyroIntegralTime,
					odometerRaw);
			} else {
				statistics.AddData(
					raw.AccelerationX / accIntegralTime,
					raw.AccelerationY / accIntegralTime,
					raw.AccelerationZ / accIntegralTime,
					raw.Roll,
					raw.Pitch,
					raw.Yaw,
					raw.GyroX / gyroIntegralTime,
					raw.GyroY / gyroIntegralTime,
					raw.GyroZ / gyroIntegralTime,
					odometerRaw);
			}
			int sampleCount = statistics.Count;
			// This assumes one sample per IMU period. The event carries the remaining seconds,
			// e.g. (1000-300)/100 = 7, and it goes negative once the count passes the threshold.
			// It is skipped when nobody has subscribed.
			EventHandler<TimeElapsedEventArgs> secondHandler = secondElapsed;
			if (sampleCount % imuFrequency == 0 && secondHandler != null) { //this will fire on every second
				secondHandler(this, new TimeElapsedEventArgs((samplesThreshold - sampleCount) / imuFrequency));
			}

			// All samples except every reportFrequency-th return Idle before any check, e.g.
			// counts 100, 200, 300 at 100 Hz.
			if (sampleCount % reportFrequency != 0) {
				return MotionDetectorStatus.Idle;
			}
			int minTimeRequired = isAligning ? InitialWaitPeriod : MotionWaitPeriod;
			// This is the max-minus-min of the odometer over the whole window so far, not the
			// change since the last sample.
			double odometerDelta = CalculateOdometerDelta();
			// Outside alignment any single pulse of change fails this check; while aligning, more
			// than 5 pulses are needed to fail.
			if (odometerDelta > minTimeRequired) {
				//Something is moving
				string reason = string.Format(CultureInfo.InvariantCulture, "Odometer instability (delta = {0} pulses)", odometerDelta);
				// timeStarted was set at the top of this call, so this always clears the window
				// and raises Reset, and the next sample starts a new window.
				StopTimeIfAlreadyRunning(reason);
				return MotionDetectorStatus.InstableOdometer;
			}

			// Widest spread among the three acceleration rates, compared against a limit of 1.0.
			double range = CalculateRangesOfAccelerometers();
			if (range > MaxStabilityCoefficient) {
				string reason = string.Format(CultureInfo.InvariantCulture, "Accelerometer instability = {0}", range);
				StopTimeIfAlreadyRunning(reason);
				return MotionDetectorStatus.InstableAccelerometers;
			}

			double rangeGyros = CalculateRangesOfGyros();
			if (rangeGyros > MaxGyroInstability) {
				// The reason text reports the gyro range in deg/s.
				string reason = string.Format(CultureInfo.InvariantCulture, "Gyro instability = {0} deg/s", rangeGyros * 180 / Math.PI);
				StopTimeIfAlreadyRunning(reason);
				return MotionDetectorStatus.InstableGyros;
			}

			// The attitude and outlier checks run only outside alignment.
			if (!isAligning) {
				//These guys show no deviation as yet until leveling/alignment is complete
				double value = CalculateDeviationOfRollPitchYaw();
				if (value > MaxRollPitchYawInstability) {
					string reason = string.Format(CultureInfo.InvariantCulture, "Rpy deviation = {0} deg", value * 180 / Math.PI);
					StopTimeIfAlreadyRunning(reason);
					return MotionDetectorStatus.InstableRollPitchYaw;
				}
				double deviationOfAccelerometersRelativeToOdometer = CalculateDeviationOfAccelerometersRelativeToOdometer();
				if (deviationOfAccelerometersRelativeToOdometer > MaxAccelerometerInstability) {
					string reason = string.Format(CultureInfo.InvariantCulture, "Accelerometer deviation = {0}", deviationOfAccelerometersRelativeToOdometer);
					StopTimeIfAlreadyRunning(reason);
					return MotionDetectorStatus.InstableAccelerometersRelative;
				}
			}
			// While aligning, a stable window keeps growing and never publishes; outside
			// alignment, publishing waits for the threshold.
			if (sampleCount < samplesThreshold || isAligning) {
				//Its stable statistically but we dont have enough number of samples as yet
				return MotionDetectorStatus.Idle;
			}
			// Publishes if there is no result yet, if the last one is older than 60 s, or if a
			// special request skips the wait. For example, last 100000 ms and now 170000 ms gives
			// 70000 > 60000, so it publishes.
			if (latestLevelingResult == null ||
				timestampMs - latestLevelingResult.LastTimestampMs > MaxLevelingAgeMs ||
				(SpecialRequest != null && SpecialRequest.IgnoreWaitingPeriod)) {
				//We have enough data to calculate averages and reset the everything
				LevelingData result = new LevelingData(odometerRaw, startTimestampMs, timestampMs, statistics);
				latestLevelingResult = result; //for the very first measurement, we dont want to wait, use it ASAP
				NotifyLevelingAvailable(result);
				// The special request is consumed only by a published result; a window that ends
				// inside the wait period keeps it.
				SpecialRequest = null;
			}
			// The window restarts even when nothing was published; the next sample records a new
			// start time.
			statistics.Reset();
			timeStarted = false;
			return MotionDetectorStatus.Idle;
		}

		/// <summary>
		/// Only the first sample after timing was cleared sets startTimestampMs.
		/// </summary>
		private void StartTimeIfNotAlready(int timeMs)
		{
			if (timeStarted) {
				return;
			}
			timeStarted = true;
			startTimestampMs = timeMs;
		}

		private void StopTimeIfAlreadyRunning(string reason)
		{
			if (!timeStarted) {
				return;
			}

			timeStarted = false;
			ResetDetector(reason);
		}

		/// <summary>
		/// Raises LevelingAvailable only for a non-null result with at least one subscriber.
		/// </summary>
		private void NotifyLevelingAvailable(LevelingData data)
		{
			EventHandler<LevelingAvailableEventArgs> eventHandler = levelingAvailable;
			if (data != null && eventHandler != null) {
				eventHandler(this, new LevelingAvailableEventArgs(data));
			}
		}

		/// <summary>
		/// Calculates the max range of accelerometers.
		/// This needs to be relatively small so that we ensure smooth decent
		/// does not cause problems
		/// </summary>
		/// <returns>The ranges of accelerometers.</returns>
		private double CalculateRangesOfAccelerometers()
		{
			// For example, X between 9.7 and 10.1 gives 0.4, which passes the 1.0 limit if Y and Z
			// are narrower.
			double rangeX = statistics.Max[0] - statistics.Min[0];
			double rangeY = statistics.Max[1] - statistics.Min[1];
			double rangeZ = statistics.Max[2] - statistics.Min[2];
			return Math.Max(rangeX, Math.Max(rangeY, rangeZ));
		}

		/// <summary>
		/// Calculates the number of standard deviation of device away from gravity.
		/// If we are calculating stabilized leveling results, this value needs to be zero 
		/// </summary>
		/// <returns>The deviation of accelerometers relative to odometer.</returns> 
		private double CalculateDeviationOfAccelerometersRelativeToOdometer()
		{
			// Per axis, the larger of max−mean and mean−min is divided by the sample SD. For
			// example, mean 0, SD 0.1 and max 0.7 gives 7, which exceeds the limit of 6.
			double result = 0;
			for (int i = 0; i < 3; i++) {
				double avg = statistics.Mean[i];
				double sd = statistics.SampleStandardDeviation[i];
				double local = Math.Max(statistics.Max[i] - avg, avg - statistics.Min[i]) / sd;
				result = Math.Max(result, local);
			}
			return result;
		}

		/// <summary>
		/// Checks the deviation of roll/pitch/yaw.
		/// If we are calculation stabilized leveling results, this value needs to be that good
		/// </summary>
		/// <returns>The deviation of roll pitch yaw.</returns>
		private double CalculateDeviationOfRollPitchYaw()
		{
			// Indexes 3–5 hold roll, pitch and yaw in the order Update passes them.
			double diffRoll = statistics.Max[3] - statistics.Min[3];
			double diffPitch = statistics.Max[4] - statistics.Min[4];
			double diffYaw = statistics.Max[5] - statistics.Min[5];
			return Math.Max(diffRoll, Math.Max(diffPitch, diffYaw));
		}

		/// <summary>
		/// Checks the gyro ranges. This needs to be very small so that we wont have any skews in 1 second
		/// </summary>
		/// <returns>The ranges of gyros.</returns>
		private double CalculateRangesOfGyros()
		{
			// Indexes 6–8 hold the gyro rates after division by the gyro integral time.
			double diffGyroX = statistics.Max[6] - statistics.Min[6];
			double diffGyroY = statistics.Max[7] - statistics.Min[7];
			double diffGyroZ = statistics.Max[8] - statistics.Min[8];
			return Math.Max(diffGyroX, Math.Max(diffGyroY, diffGyroZ));
		}

		/// <summary>
		/// Calculates the difference in odometer reading in a sample
		/// </summary>
		/// <returns>The odometer delta.</returns>
		private double CalculateOdometerDelta()
		{
			// Index 9 holds the raw odometer count, so the result is the pulse span over the
			// window.
			return statistics.Max[9] - statistics.Min[9];
		}
	}

	public class MotionDetectorResetEventArgs : EventArgs
	{
		public MotionDetectorResetEventArgs(string reason)
		{
			Reason = reason;
		}

		/// <summary>
		/// The text passed to ResetDetector, such as an instability description or the alignment
		/// change.
		/// </summary>
		public string Reason { get; private set; }
	}

	/// <summary>
	/// A request that overrides the window length for the next published result.
	/// </summary>
	public class SpecialLevelingRequest
	{
		public SpecialLevelingRequest(int duration, bool ignoreWaitingPeriod)
		{
			Duration = duration;
			IgnoreWaitingPeriod = ignoreWaitingPeriod;
		}

		/// <summary>
		/// Duration in seconds; Update multiplies it by the IMU frequency to get a sample count.
		/// </summary>
		public int Duration { get; private set; }

		/// <summary>
		/// When true, a result is published even if the previous one is younger than one minute.
		/// </summary>
		public bool IgnoreWaitingPeriod { get; private set; }
	}

	public class TimeElapsedEventArgs : EventArgs
	{
		public TimeElapsedEventArgs(int seconds)
		{
			SecondsElapsed = seconds;
		}

		/// <summary>
		/// Update fills this with (threshold − count) / frequency in integer division, which is the
		/// number of seconds left in the window.
		/// </summary>
		public int SecondsElapsed { get; private set; }
	}
}
