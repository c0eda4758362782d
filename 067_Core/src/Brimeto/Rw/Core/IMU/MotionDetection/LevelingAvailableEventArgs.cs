using System;
using Brimeto.Rw.Core.IMU.Models.Measurements;

namespace Brimeto.Rw.Core.IMU.MotionDetection
{
	/// <summary>
	/// Carries the leveling the motion detector averaged over a quiet period.
	/// </summary>
	public class LevelingAvailableEventArgs : EventArgs
	{
		public LevelingAvailableEventArgs(LevelingData leveling)
		{
			this.Leveling = leveling;
		}

		public LevelingData Leveling { get; }
	}
}
