using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Track.Metadata.ChainageData
{
	/// <summary>
	///    Represents a point on a track's chainage line where a certain main point is defined.
	/// </summary>
	public sealed class TrackMainPoint : ChainageMetadataItemBase, IEquatable<TrackMainPoint>
	{
		private readonly TrackMainPointClass _class;
		private readonly TrackMainPointType _type;

		/// <summary>
		///    Initializes a new instance of the <see cref="TrackMainPoint" /> class.
		/// </summary>
		/// <param name="localChainage">
		///    The local distance from the beginning of this chainage metadata's track to the position of this track
		///    chainage metadata entry, represented in meters.
		/// </param>
		/// <param name="mpClass">The main point class.</param>
		/// <param name="type">The main point type.</param>
		public TrackMainPoint(double localChainage, TrackMainPointClass mpClass, TrackMainPointType type)
			: base(localChainage)
		{
			_type = type;
			_class = mpClass;
		}

		/// <summary>
		///    Gets the main point class.
		/// </summary>
		public TrackMainPointClass Class
		{
			get { return _class; }
		}

		/// <summary>
		///    Gets the main point type.
		/// </summary>
		public TrackMainPointType Type
		{
			get { return _type; }
		}

		#region Equality Members

		/// <inheritdoc />
		public bool Equals(TrackMainPoint other)
		{
			// Class is not part of equality or the hash code; two main points differing only in
			// class are equal.
			return base.Equals(other) && Type == other.Type;
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			return Equals(obj as TrackMainPoint);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// 397 is an odd multiplier that spreads the type value before combining it with the
			// chainage hash.
			return ((int) _type * 397) ^ base.GetHashCode();
		}

		#endregion

		#region Misc Members

		/// <inheritdoc />
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
				"[at: {0}] type '{1}', class '{2}'", LocalChainage, Type, Class);
		}

		/// <inheritdoc />
		protected internal override byte[] ToBytes()
		{
			return TrackMetadataSerializer.SerializeTrackMainPoint(this);
		}

		/// <summary>
		/// Copies the item so that shifting the copy's chainage leaves the original untouched.
		/// </summary>
		internal override ChainageMetadataItemBase CreateCopy()
		{
			return new TrackMainPoint(LocalChainage, Class, Type);
		}

		#endregion
	}
}
