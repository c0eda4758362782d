using System;
using Brimeto.Rw.Core.Track.Geometry;

namespace Brimeto.Rw.Core.Track.Merge
{
	/// <summary>
	///    Contains methods to merge tracks based on standard chainage element types.
	/// </summary>
	public class LocalTrackMerge
	{
		private readonly TrackSegment _masterTrackInfo;
		private readonly TrackSegment _slaveTrackInfo;
		private readonly BSplineTrackSource _sourceType;

		private readonly TrackMergeConnectionQuality _connectionQuality;

		private readonly TrackMergeSettings _settings;

		private readonly bool _isSlaveAppended;

		/// <summary>
		///    Get the master track element.
		/// </summary>
		public TrackSegment Master
		{
			get { return _masterTrackInfo; }
		}

		/// <summary>
		///    Get the slave track element.
		/// </summary>
		public TrackSegment Slave
		{
			get { return _slaveTrackInfo; }
		}

		/// <summary>
		///    Gets the resulting track source.
		/// </summary>
		public BSplineTrackSource TrackSource
		{
			get { return _sourceType; }
		}

		/// <summary>
		///    Gets the connection quality.
		/// </summary>
		public TrackMergeConnectionQuality ConnectionQuality
		{
			get { return _connectionQuality; }
		}

		/// <summary>
		///    Gets the merge settings.
		/// </summary>
		public TrackMergeSettings Settings
		{
			get { return _settings; }
		}

		/// <summary>
		///    Gets whether the slave track has been appended to the master track.
		/// </summary>
		public bool IsSlaveAppended
		{
			get { return _isSlaveAppended; }
		}

		/// <summary>
		///    Gets whether the source type is tied to <see cref="BSplineTrackSource.GedoDesignData" />.
		/// </summary>
		public bool IsDesignData
		{
			get { return TrackSource == BSplineTrackSource.GedoDesignData; }
		}

		/// <summary>
		///    Gets whether both tracks have an "unreversed" alignment direction.
		/// </summary>
		/// <returns>True if both master and slave do not have a reversed alignment direction.</returns>
		public bool IsNoneReversed
		{
			get { return !Master.IsSegmentReversed && !Slave.IsSegmentReversed; }
		}

		/// <summary>
		///    Creates a new track merge instance.
		/// </summary>
		/// <param name="master">The master track.</param>
		/// <param name="slave">The slave track.</param>
		/// <param name="settings">The merge settings.</param>
		/// <param name="result">The validated track merge instance.</param>
		/// <returns>True if merge can be performed, otherwise False.</returns>
		public static bool TryCreate(TrackSegment master, TrackSegment slave, TrackMergeSettings settings, out LocalTrackMerge result)
		{
			// Merging is refused when gauge reference or cant base differ, or when a segment would
			// be merged with itself (same Id).
			if (master == null || slave == null || settings == null || !master.ReferenceGauge.Equals(slave.ReferenceGauge) || !master.CantBase.Equals(slave.CantBase) || master.Id.Equals(slave.Id))
			{
				result = null;
				return false;
			}

			// A null quality means no usable connection between the two segments; a non-null one
			// must still pass the settings.
			var quality = TrackMergeConnectionQuality.GetBestPossibleConnectionOrNull(master, slave);

			if (quality == null || !quality.IsValid(settings))
			{
				result = null;
				return false;
			}

			result = new LocalTrackMerge(master, slave, settings, quality);
			return true;
		}

		private LocalTrackMerge(TrackSegment master, TrackSegment slave, TrackMergeSettings settings, TrackMergeConnectionQuality connectionQuality)
		{
			_masterTrackInfo = master ?? throw new ArgumentNullException(nameof(master));
			_slaveTrackInfo = slave ?? throw new ArgumentNullException(nameof(slave));
			_settings = settings ?? throw new ArgumentNullException(nameof(settings));
			_connectionQuality = connectionQuality ?? throw new ArgumentNullException(nameof(connectionQuality));

			// The slave counts as appended when it is the right-hand side of the chosen
			// connection; otherwise the master is appended to the slave.
			_isSlaveAppended = connectionQuality.RightId.Equals(slave.Id);

			// Differing sources give Mixed, which is never GedoDesignData, so no design metadata
			// is carried for such merges.
			_sourceType = master.UnmodifiedTrack.TrackSource == slave.UnmodifiedTrack.TrackSource
				? master.UnmodifiedTrack.TrackSource
				: BSplineTrackSource.Mixed;
		}

		/// <summary>
		///    Creates a <see cref="BSplineTrack" /> object representing a merged track.
		/// </summary>
		/// <returns>A track object representing the two tracks appended to each other in a specified order.</returns>
		public LocalBSplineTrack CreateTrack(TrackMergeStrategy mergeStrategy)
		{
			return CreateLogicFrom(mergeStrategy, this).Create();
		}

		private static TrackMergeBuilder CreateLogicFrom(TrackMergeStrategy type, LocalTrackMerge localTrackMerge)
		{
			switch (type)
			{
				case TrackMergeStrategy.StandardSymmetric:
					return new SymmetricMergeBuilder(localTrackMerge);
				case TrackMergeStrategy.PreferLeftTrack:
					return new PreferLeftMergeBuilder(localTrackMerge);
				case TrackMergeStrategy.PreferRightTrack:
					return new PreferRightMergeBuilder(localTrackMerge);
				default:
					// Only the three known strategies are supported; any other value throws.
					throw new ArgumentOutOfRangeException(nameof(type), type, null);
			}
		}

		/// <summary>
		/// Returns the left segment of the connection: the master when the slave is appended, else
		/// the slave.
		/// </summary>
		internal TrackSegment GetBaseSegment()
		{
			if (!IsSlaveAppended)
			{
				return Slave;
			}

			return Master;
		}

		/// <summary>
		/// Counterpart of GetBaseSegment; the two together always return both segments, one each.
		/// </summary>
		internal TrackSegment GetAppendedSegment()
		{
			if (!IsSlaveAppended)
			{
				return Master;
			}

			return Slave;
		}
	}
}
