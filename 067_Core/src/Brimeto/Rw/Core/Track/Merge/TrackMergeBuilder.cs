using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Track.Factory;

namespace Brimeto.Rw.Core.Track.Merge
{
	/// <summary>
	/// Builds the merged local track from the left (base) and right (appended) segment. Where the
	/// two overlap, the strategy decides which points are kept.
	/// </summary>
	internal abstract class TrackMergeBuilder
	{
		protected TrackMergeBuilder(LocalTrackMerge merge)
		{
			Merge = merge;
			Left = merge.GetBaseSegment().LocalTrack;
			Right = merge.GetAppendedSegment().LocalTrack;
			var leftProjection = new LocalTrackProjection(Left);
			var rightProjection = new LocalTrackProjection(Right);
			// The overlap runs from the right start (on the left track) to the left end (on the
			// right track); without overlap both limits fall outside the tracks.
			var rightStartOnLeft = leftProjection.Project(Right.EvaluateAtParametric(0.0).TrackCenter, true);
			var leftEndOnRight = rightProjection.Project(Left.EvaluateAtParametric(1.0).TrackCenter, true);
			OverlapStartOnLeft = rightStartOnLeft.IsValid() ? rightStartOnLeft.LocalStation : Left.LocalEndStation;
			OverlapEndOnRight = leftEndOnRight.IsValid() ? leftEndOnRight.LocalStation : Right.LocalBeginStation;
		}

		protected LocalTrackMerge Merge { get; }

		protected LocalBSplineTrack Left { get; }

		protected LocalBSplineTrack Right { get; }

		protected double OverlapStartOnLeft { get; }

		protected double OverlapEndOnRight { get; }

		public LocalBSplineTrack Create()
		{
			var points = CreatePoints().ToList();
			return new LocalBSplineTrack(points, 0.001, Merge.TrackSource, Left.ReferenceGauge, Left.BaseCant, Left.LocalBeginStation);
		}

		protected abstract IEnumerable<TrackDataPoint> CreatePoints();

		/// <summary>
		/// The track info at each data point of the track.
		/// </summary>
		protected static IEnumerable<ILocalTrackInfo> DataPoints(LocalBSplineTrack track)
		{
			for (int i = 0; i < track.ReferenceSpline.NumDataPoints; i++)
			{
				yield return track.EvaluateAtParametric(track.ReferenceSpline.KnotValueForIndex(i));
			}
		}

		protected static TrackDataPoint ToDataPoint(ILocalTrackInfo info)
		{
			var c = info.TrackCenter;
			return new TrackDataPoint(c.X, c.Y, c.Z, info.Inclination, info.Gauge, info.HeightReferenceRail, info.PositionReferenceRail);
		}
	}

	/// <summary>
	/// Keeps the left track entirely and continues with the right track beyond it.
	/// </summary>
	internal sealed class PreferLeftMergeBuilder : TrackMergeBuilder
	{
		public PreferLeftMergeBuilder(LocalTrackMerge merge)
			: base(merge)
		{
		}

		protected override IEnumerable<TrackDataPoint> CreatePoints()
		{
			return DataPoints(Left).Select(ToDataPoint)
				.Concat(DataPoints(Right).Where(i => i.LocalStation > OverlapEndOnRight).Select(ToDataPoint));
		}
	}

	/// <summary>
	/// Keeps the left track up to where the right one starts, then the right track entirely.
	/// </summary>
	internal sealed class PreferRightMergeBuilder : TrackMergeBuilder
	{
		public PreferRightMergeBuilder(LocalTrackMerge merge)
			: base(merge)
		{
		}

		protected override IEnumerable<TrackDataPoint> CreatePoints()
		{
			return DataPoints(Left).Where(i => i.LocalStation < OverlapStartOnLeft).Select(ToDataPoint)
				.Concat(DataPoints(Right).Select(ToDataPoint));
		}
	}

	/// <summary>
	/// Outside the overlap each track is kept; inside it, each right point is replaced by the
	/// midpoint between it and its projection on the left track (with mean inclination and gauge).
	/// </summary>
	internal sealed class SymmetricMergeBuilder : TrackMergeBuilder
	{
		public SymmetricMergeBuilder(LocalTrackMerge merge)
			: base(merge)
		{
		}

		protected override IEnumerable<TrackDataPoint> CreatePoints()
		{
			var leftProjection = new LocalTrackProjection(Left);
			foreach (var info in DataPoints(Left).Where(i => i.LocalStation < OverlapStartOnLeft))
			{
				yield return ToDataPoint(info);
			}

			foreach (var info in DataPoints(Right))
			{
				if (info.LocalStation > OverlapEndOnRight)
				{
					yield return ToDataPoint(info);
					continue;
				}

				var onLeft = leftProjection.Project(info.TrackCenter, true);
				if (!onLeft.IsValid())
				{
					yield return ToDataPoint(info);
					continue;
				}

				var a = info.TrackCenter;
				var b = onLeft.TrackCenter;
				yield return new TrackDataPoint((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2,
					(info.Inclination + onLeft.Inclination) / 2, (info.Gauge + onLeft.Gauge) / 2,
					info.HeightReferenceRail, info.PositionReferenceRail);
			}
		}
	}
}
