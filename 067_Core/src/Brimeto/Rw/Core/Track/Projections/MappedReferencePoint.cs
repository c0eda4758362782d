using System;
using System.Globalization;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Projections
{
    /// <summary>
    /// A named reference point mapped onto a track.
    /// </summary>
    public sealed class MappedReferencePoint : IEquatable<MappedReferencePoint>, IComparable<MappedReferencePoint>
    {
        private readonly string id;
        private readonly ITrackProjectionResult trackInfo;

        /// <summary>
        /// Tries to map a reference point onto the track.
        /// </summary>
        /// <param name="id">The id of the reference point.</param>
        /// <param name="refPoint">The reference point.</param>
        /// <param name="track">The track.</param>
        /// <param name="result">The mapped reference point, or <c>null</c> if the projection failed.</param>
        /// <returns><c>true</c> if the point could be projected onto the track; otherwise <c>false</c>.</returns>
        public static bool TryMapReferencePoint(string id, Point3D refPoint, BSplineTrack track, out MappedReferencePoint result)
        {
            // A failed projection yields false and a null result, whereas an empty id throws in
            // the constructor.
            if (track.TryProject(true, refPoint, true, out ITrackProjectionResult projection))
            {
                result = new MappedReferencePoint(id, projection);
                return true;
            }

            result = null;
            return false;
        }

        private MappedReferencePoint(string id, ITrackProjectionResult trackInfo)
        {
            // The id is the equality and hash key, so it must not be null or empty.
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentException(LocalizedStrings.GetString(28906));
            }

            this.id = id;
            this.trackInfo = trackInfo;
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public string Id => this.id;

        /// <summary>
        /// Gets the reference point.
        /// </summary>
        public Point3D ReferencePoint => this.trackInfo.OriginalPoint;

        /// <summary>
        /// Gets the local chainage.
        /// </summary>
        public double LocalChainage => this.trackInfo.LocalStation;

        /// <summary>
        /// Gets the global chainage.
        /// </summary>
        public Station GlobalChainage => this.trackInfo.GlobalStation;

        /// <summary>
        /// Gets the track info at the mapped location.
        /// </summary>
        public ITrackProjectionResult TrackInfo => this.trackInfo;

        /// <summary>
        /// Gets the offset of the reference point to the track center.
        /// </summary>
        public CoordinateOffset TrackOffset => this.trackInfo.MeasureOffsetToCenter(true, true);

        public override bool Equals(object obj)
        {
            return this.Equals(obj as MappedReferencePoint);
        }

        public bool Equals(MappedReferencePoint other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality uses only the id, with an ordinal comparison. Two points with the same id
            // but different positions are therefore equal.
            return string.Equals(this.id, other.id);
        }

        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(28917), this.Id, this.LocalChainage, this.ReferencePoint);
        }

        public int CompareTo(MappedReferencePoint other)
        {
            // Null sorts before every instance.
            if (ReferenceEquals(other, this))
            {
                return 0;
            }

            if (other == null)
            {
                return 1;
            }

            double localChainage = this.LocalChainage;
            double otherLocalChainage = other.LocalChainage;
            // Points are ordered by local chainage. Equal chainages fall back to an ordinal id
            // comparison, which keeps the order consistent with Equals.
            if (localChainage > otherLocalChainage)
            {
                return 1;
            }

            if (localChainage < otherLocalChainage)
            {
                return -1;
            }

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
    }
}
