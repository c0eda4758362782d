namespace Brimeto.Rw.Core.Track.Merge
{
	/// <summary>
	/// How far apart (gap between the meeting ends) and how differently directed two segments may
	/// be to be merged.
	/// </summary>
	public sealed class TrackMergeSettings
	{
		public TrackMergeSettings(double maxGap, double maxAngleDelta)
		{
			MaxGap = maxGap;
			MaxAngleDelta = maxAngleDelta;
		}

		public double MaxGap { get; }

		/// <summary>Radians.</summary>
		public double MaxAngleDelta { get; }
	}
}
