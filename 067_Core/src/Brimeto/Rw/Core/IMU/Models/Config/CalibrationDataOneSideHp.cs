/*
 * Tracks one side's leveling run on a MotionDetector. The detector constructor resets the
 * detector, installs a special leveling request and listens for its leveling, second-elapsed and
 * reset events. When leveling arrives, the handlers detach, the data is kept and Status becomes
 * Done; AbortLeveling detaches them instead and marks the side Aborted. GetCalibrationDataOneSide
 * then turns finished leveling into a CalibrationDataOneSide.
 */
using System;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.IMU.MotionDetection;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
	public class CalibrationDataOneSideHp
	{
		private LevelingData leveling;

		private double timeRemaning;

		private CalibrationHpOneSideStatus status;

		public CalibrationDataOneSideHp()
		{
		}

		public CalibrationDataOneSideHp(
			LevelingData leveling, CalibrationHpOneSideStatus status)
		{
			Leveling = leveling;
			TimeRemaning = 0;
			Status = status;
		}

		/// <summary>
		/// Starts a run with a leveling duration of 10.
		/// </summary>
		public CalibrationDataOneSideHp(MotionDetector detector)
			: this(detector, 10)
		{
		}

		public CalibrationDataOneSideHp(
			MotionDetector detector, int levelingDuration)
		{
			if (detector == null)
			{
				throw new ArgumentNullException("detector");
			}

			Status = CalibrationHpOneSideStatus.InProgress;
			detector.ResetDetector("Creating special request");

			detector.SpecialRequest = new SpecialLevelingRequest(levelingDuration, true);
			detector.LevelingAvailable += OnLevelingAvailable;
			detector.SecondElapsed += OnSecondElapsed;
			TimeRemaning = levelingDuration;
			// Reset is subscribed only after ResetDetector has been called above, so that call
			// does not reach OnMotionDetectorReset.
			detector.Reset += OnMotionDetectorReset;
		}

		public LevelingData Leveling
		{
			get { return leveling;}
			set { leveling = value; }
		}

		public double TimeRemaning
		{
			get { return timeRemaning; }
			set { timeRemaning = value; }
		}

		public CalibrationHpOneSideStatus Status
		{
			get { return status; }
			set { status = value; }
		}

		/// <summary>
		/// A null detector leaves status and subscriptions unchanged, and the handlers are only
		/// removed if the detector is the one that was passed to the constructor.
		/// </summary>
		public void AbortLeveling(MotionDetector detector)
		{
			if (detector == null)
			{
				return;
			}

			detector.LevelingAvailable -= OnLevelingAvailable;
			detector.SecondElapsed -= OnSecondElapsed;
			detector.Reset -= OnMotionDetectorReset;
			TimeRemaning = 0;
			Status = CalibrationHpOneSideStatus.Aborted;
		}

		public CalibrationDataOneSide GetCalibrationDataOneSide(DateTime calibrationTime)
		{
			if (Status == CalibrationHpOneSideStatus.Done)
			{
				if (Leveling != null)
				{
					double ax = Leveling.GetAccelerationRollRaw();
					double ay = Leveling.GetAccelerationPitchRaw();
					double yaw = Leveling.Yaw;
					// DateTime converts implicitly to DateTimeOffset, and the constructor wraps
					// the raw roll, pitch and yaw into [-π, π].
					return new CalibrationDataOneSide(Leveling.LastTimestampMs, calibrationTime, ax, ay, yaw);
				}
			}

			return null;
		}

		private void OnMotionDetectorReset(object sender, MotionDetectorResetEventArgs args)
		{
			var md = sender as MotionDetector;
			if (md == null)
			{
				return;
			}

			// Multiplying by 1.0 forces floating-point division; for example, 1000 samples at 100
			// Hz gives 10 seconds.
			double remainingSeconds = 1.0 * md.MaxDataCount / md.IMUFreqency;
			TimeRemaning = remainingSeconds;
		}

		private void OnSecondElapsed(object sender, TimeElapsedEventArgs args)
		{
			TimeRemaning = args.SecondsElapsed;
		}

		private void OnLevelingAvailable(object sender, LevelingAvailableEventArgs args)
		{
			var md = sender as MotionDetector;
			if (md == null)
			{
				return;
			}

			// Detaches from the sending detector so that one leveling result completes this side
			// only once.
			md.LevelingAvailable -= OnLevelingAvailable;
			md.Reset -= OnMotionDetectorReset;
			md.SecondElapsed -= OnSecondElapsed;
			Leveling = args.Leveling;
			Status = CalibrationHpOneSideStatus.Done;
			TimeRemaning = 0;
		}
	}
}
