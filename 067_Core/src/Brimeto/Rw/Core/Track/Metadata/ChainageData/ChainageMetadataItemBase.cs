using System;

namespace Brimeto.Rw.Core.Track.Metadata.ChainageData
{
	/// <summary>
	///    Represents a track metadata position item based on a point on the track chainage line.
	/// </summary>
	public abstract class ChainageMetadataItemBase : ITrackChainageMetadataItem, IEquatable<ChainageMetadataItemBase>, IComparable<ChainageMetadataItemBase>
	{
		/// <summary>
		///    Gets the track chainage in meters.
		/// </summary>
		public double LocalChainage { get; private set; }

		/// <inheritdoc />
		protected internal abstract byte[] ToBytes();

		/// <summary>
		///    Initializes a new instance of the <see cref="ChainageMetadataItemBase" /> class.
		/// </summary>
		/// <param name="localChainage">
		///    The local distance from the beginning of this chainage metadata's track to the position of this track
		///    chainage metadata entry, represented in meters.
		/// </param>
		protected ChainageMetadataItemBase(double localChainage)
		{
			LocalChainage = localChainage;
		}

		/// <summary>
		/// Mutates the chainage in place, so equality, hash code and sort order of this item
		/// change; it must not be shifted while held in a hashed or sorted set.
		/// </summary>
		internal void ShiftChainage(Func<double, double> stationingConverter)
		{
			LocalChainage = stationingConverter(LocalChainage);
		}

		internal abstract ChainageMetadataItemBase CreateCopy();

		#region Equality Members

		/// <inheritdoc />
		public bool Equals(ChainageMetadataItemBase other)
		{
			// Only the chainage is compared here; derived types add their own fields on top.
			return other != null && LocalChainage.Equals(other.LocalChainage);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			return Equals(obj as ChainageMetadataItemBase);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return LocalChainage.GetHashCode();
		}

		#endregion

		#region Sorting Members

		/// <inheritdoc />
		public int CompareTo(ChainageMetadataItemBase other)
		{
			// A null other sorts after this item.
			if (other == null)
			{
				return -1;
			}

			if (LocalChainage < other.LocalChainage)
			{
				return -1;
			}

			else if (LocalChainage > other.LocalChainage)
			{
				return 1;
			}

			// Items at the same chainage are ordered by type name, so main points and intersection
			// points at one position keep a stable order.
			return string.CompareOrdinal(GetType().Name, other.GetType().Name);
		}

		#endregion
	}
}
