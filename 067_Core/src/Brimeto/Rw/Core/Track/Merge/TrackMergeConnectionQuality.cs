using System;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Merge
{
	/// <summary>
	/// How the end of the left segment meets the start of the right one: the gap between them and
	/// the difference of their directions.
	/// </summary>
	public sealed class TrackMergeConnectionQuality
	{
		private TrackMergeConnectionQuality(Guid leftId, Guid rightId, double gap, double angleDelta)
		{
			LeftId = leftId;
			RightId = rightId;
			Gap = gap;
			AngleDelta = angleDelta;
		}

		public Guid LeftId { get; }

		public Guid RightId { get; }

		public double Gap { get; }

		public double AngleDelta { get; }

		public bool IsValid(TrackMergeSettings settings) => Gap <= settings.MaxGap && AngleDelta <= settings.MaxAngleDelta;

		/// <summary>
		/// Of the two ways round (a then b, b then a), the one with the smaller gap; null where the
		/// segments run against each other there.
		/// </summary>
		public static TrackMergeConnectionQuality GetBestPossibleConnectionOrNull(TrackSegment a, TrackSegment b)
		{
			TrackMergeConnectionQuality ab = Connect(a, b);
			TrackMergeConnectionQuality ba = Connect(b, a);
			TrackMergeConnectionQuality best = ab.Gap <= ba.Gap ? ab : ba;
			return best.AngleDelta < Math.PI / 2 ? best : null;
		}

		private static TrackMergeConnectionQuality Connect(TrackSegment left, TrackSegment right)
		{
			ILocalTrackInfo end = left.End;
			ILocalTrackInfo start = right.Start;
			return new TrackMergeConnectionQuality(left.Id, right.Id,
				Point3D.Distance(end.TrackCenter, start.TrackCenter),
				Vector3D.Angle(end.DirectionForward, start.DirectionForward));
		}
	}
}
