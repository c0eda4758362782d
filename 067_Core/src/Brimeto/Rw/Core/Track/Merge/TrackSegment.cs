using System;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Merge
{
	/// <summary>
	/// A track taking part in a merge, used in its own direction or reversed.
	/// </summary>
	public sealed class TrackSegment
	{
		public TrackSegment(BSplineTrack track, bool isSegmentReversed)
		{
			UnmodifiedTrack = track ?? throw new ArgumentNullException(nameof(track));
			IsSegmentReversed = isSegmentReversed;
			LocalTrack = isSegmentReversed ? track.LocalTrack.GetReversedCopy() : track.LocalTrack;
			Id = Guid.NewGuid();
		}

		public Guid Id { get; }

		public BSplineTrack UnmodifiedTrack { get; }

		public bool IsSegmentReversed { get; }

		/// <summary>
		/// The local track in the direction the segment is used in.
		/// </summary>
		public LocalBSplineTrack LocalTrack { get; }

		public double ReferenceGauge => UnmodifiedTrack.ReferenceGauge;

		public double CantBase => UnmodifiedTrack.BaseCant;

		public ILocalTrackInfo Start => LocalTrack.EvaluateAtParametric(0.0);

		public ILocalTrackInfo End => LocalTrack.EvaluateAtParametric(1.0);

		/// <summary>
		/// Where this segment, as the left one of a connection to other, meets it: its own end.
		/// </summary>
		public Point3D GetMasterLeftmost(TrackSegment other)
		{
			if (other == null)
			{
				throw new ArgumentNullException(nameof(other));
			}

			return End.TrackCenter;
		}
	}
}
