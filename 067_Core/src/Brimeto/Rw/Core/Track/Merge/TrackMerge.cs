using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Track.Chainage;
using Brimeto.Rw.Core.Track.Geometry;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using BSplineTrack = Brimeto.Rw.Core.Track.BSplineTrack;
using ITrackInfo = Brimeto.Rw.Core.Track.ITrackInfo;
using ITrackProjectionResult = Brimeto.Rw.Core.Track.ITrackProjectionResult;
using Point3D = Brimeto.Rw.Core.VectorMath.Point3D;

namespace Brimeto.Rw.Core.Track.Merge
{
	/// <summary>
	///    Contains methods to merge two tracks based on the <see cref="BSplineTrack" /> representation.
	/// </summary>
	public sealed class TrackMerge
	{
		private readonly LocalTrackMerge _localTrackMerge;

		/// <summary>
		///    Gets the master track element.
		/// </summary>
		public TrackSegment Master
		{
			get { return LocalTrackMerge.Master; }
		}

		/// <summary>
		///    Gets the slave track element.
		/// </summary>
		public TrackSegment Slave
		{
			get { return LocalTrackMerge.Slave; }
		}

		/// <summary>
		///    Gets the merge settings.
		/// </summary>
		public TrackMergeSettings Settings
		{
			get { return LocalTrackMerge.Settings; }
		}

		/// <summary>
		///    Gets whether the source type is tied to <see cref="BSplineTrackSource.GedoDesignData" />.
		/// </summary>
		public bool IsDesignData
		{
			get { return LocalTrackMerge.IsDesignData; }
		}

		/// <summary>
		///    Gets whether both tracks have an "unreversed" alignment direction.
		/// </summary>
		/// <returns>True if both master and slave do not have a reversed alignment direction.</returns>
		public bool IsNoneReversed
		{
			get { return LocalTrackMerge.IsNoneReversed; }
		}

		/// <summary>
		///    Creates a new track merge instance.
		/// </summary>
		/// <param name="master">The master track.</param>
		/// <param name="slave">The slave track.</param>
		/// <param name="settings">The merge settings.</param>
		/// <param name="result">The validated track merge instance.</param>
		/// <returns>True if merge can be performed, otherwise False.</returns>
		public static bool TryCreate(TrackSegment master, TrackSegment slave, TrackMergeSettings settings, out TrackMerge result)
		{
			LocalTrackMerge trackMerge;

			if (LocalTrackMerge.TryCreate(master, slave, settings, out trackMerge))
			{
				result = new TrackMerge(trackMerge);
				return true;
			}

			result = null;
			return false;
		}

		private TrackMerge(LocalTrackMerge localTrackMerge)
		{
			_localTrackMerge = localTrackMerge ?? throw new ArgumentNullException(nameof(localTrackMerge));
		}

		public LocalTrackMerge LocalTrackMerge { get { return _localTrackMerge; } }

		/// <summary>
		///    Creates a <see cref="BSplineTrack" /> object representing a merged track.
		/// </summary>
		/// <returns>A track object representing the two tracks appended to each other in a specified order.</returns>
		public BSplineTrack CreateTrack(TrackMergeStrategy strategy)
		{
			var localTrack = LocalTrackMerge.CreateTrack(strategy);

			// ReUse old combined ChainageLine if possible.
			var combinedChainageLine = IsEqualChainageLineTrack() ?
				Master.UnmodifiedTrack.ChainageLine.CreateCopy() :
				GetCombinedChainageLine(localTrack);

			// Metadata is only carried for design data; other sources get a track without it.
			if (!IsDesignData)
			{
				return new BSplineTrack(localTrack, combinedChainageLine);
			}
			else
			{
				var metadata = CreateTrackMetadataFrom(localTrack);
				return new BSplineTrack(localTrack, combinedChainageLine, metadata);
			}
		}

		/// <summary>
		///    Gets info for a given <see cref="BSplineTrack" />.
		/// </summary>
		/// <param name="mergedTrack">The merged track.</param>
		/// <returns>Returns the merge info for a given track.</returns>
		public ITrackInfo GetMergeInfo(BSplineTrack mergedTrack)
		{
			if (mergedTrack == null)
			{
				throw new ArgumentNullException(nameof(mergedTrack));
			}

			// The lookup position is taken with the left segment of the connection as master.
			var lookup = LocalTrackMerge.IsSlaveAppended
				? Master.GetMasterLeftmost(Slave)
				: Slave.GetMasterLeftmost(Master);

			// A failed projection yields null rather than an exception.
			if (!mergedTrack.TryProject(true, lookup, true, out ITrackProjectionResult projectionResult))
			{
				return null;
			}

			return projectionResult;
		}

		private bool IsEqualChainageLineTrack()
		{
			var masterLine = Master.UnmodifiedTrack.ChainageLine;
			var slaveLine = Slave.UnmodifiedTrack.ChainageLine;
			return masterLine.Equals(slaveLine);
		}

		private TrackMetadata CreateTrackMetadataFrom(LocalBSplineTrack attachedTrack)
		{
			// With any reversed segment the chainages of the stored items no longer match, so
			// metadata is dropped.
			if (!IsNoneReversed)
			{
				return TrackMetadata.Empty;
			}

			var masterOriginal = LocalTrackMerge.GetBaseSegment().UnmodifiedTrack;
			var slaveOriginal = LocalTrackMerge.GetAppendedSegment().UnmodifiedTrack;

			// Begin and end of the merged track must match the originals within 1 mm, for example
			// 100.0004 against 100.0 passes; otherwise stored chainages could lie off the new
			// track and metadata is dropped.
			const double allowedTolerance = 0.001;
			if (Math.Abs(masterOriginal.LocalBeginStation - attachedTrack.LocalBeginStation) > allowedTolerance ||
				Math.Abs(slaveOriginal.LocalEndStation - attachedTrack.LocalEndStation) > allowedTolerance)
			{
				return TrackMetadata.Empty;
			}

			var slaveOriginalTrackMetadata = slaveOriginal.Metadata;
			var masterOriginalTrackMetadata = masterOriginal.Metadata;

			// Union removes items that are equal by value, so a point present in both segments at
			// the same chainage appears once.
			var chainageItems = masterOriginalTrackMetadata.ChainageItems.Union(slaveOriginalTrackMetadata.ChainageItems).OfType<ChainageMetadataItemBase>();
			var intervalItems = masterOriginalTrackMetadata.IntervalItems.Union(slaveOriginalTrackMetadata.IntervalItems).OfType<Metadata.IntervalData.IntervalMetadataItemBase>();
			var anyItems = masterOriginalTrackMetadata.GenericItems.Union(slaveOriginalTrackMetadata.GenericItems);

			return new TrackMetadata(chainageItems, intervalItems, anyItems);
		}

		/// <summary>
		/// Builds the chainage line from the merged spline's data points, starting at the track's
		/// begin station.
		/// </summary>
		private static ChainageLine GetCombinedChainageLine(LocalBSplineTrack attachedTrack)
		{
			var attachedTrackBSpline = attachedTrack.ReferenceSpline;

			// Calculate a completely new from scratch
			var numDataPoints = attachedTrackBSpline.NumDataPoints;
			var points = new List<Point3D>(numDataPoints);
			for (var i = 0; i < numDataPoints; ++i)
			{
				points.Add(attachedTrackBSpline.EvaluateAtIndex(i));
			}

			var startLocalStart = attachedTrack.LocalBeginStation;
			// The end station is the begin plus the 2D spline length, for example 1200 + 350.5
			// gives 1550.5.
			var endLocalEnd = startLocalStart + attachedTrackBSpline.Length2D();

			return new ChainageLine(points, startLocalStart, endLocalEnd);
		}
	}
}
