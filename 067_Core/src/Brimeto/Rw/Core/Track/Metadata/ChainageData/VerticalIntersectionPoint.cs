using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Track.Metadata.ChainageData
{
	/// <summary>
	///    Represents a point on a track's chainage line where vertical rounding occurs.
	/// </summary>
	public sealed class VerticalIntersectionPoint : ChainageMetadataItemBase, IEquatable<VerticalIntersectionPoint>
	{
		/// <summary>
		///    Initializes a new instance of the <see cref="VerticalIntersectionPoint" /> class.
		/// </summary>
		/// <param name="localChainage">
		///    The local distance from the beginning of this chainage metadata's track to the position of this track
		///    chainage metadata entry, represented in meters.
		/// </param>
		/// <param name="radius">The vertical radius, represented in meters.</param>
		/// <param name="virtualElevation">The vertical virtual intersection elevation.</param>
		public VerticalIntersectionPoint(double localChainage, double radius, double virtualElevation)
			: base(localChainage)
		{
			// A NaN or infinite radius is stored as 0 with Flat rounding, so Radius is always
			// finite.
			if (double.IsNaN(radius) || double.IsInfinity(radius))
			{
				Radius = 0;
				RoundingType = VerticalIntersectionRoundingType.Flat;
			}
			else
			{
				Radius = radius;
				// The sign of the radius sets the rounding: for example 2000 gives Sag, -2000 gives
				// Crest, and 0 gives Flat.
				RoundingType = radius > 0 ? VerticalIntersectionRoundingType.Sag : (radius < 0 ? VerticalIntersectionRoundingType.Crest : VerticalIntersectionRoundingType.Flat);
			}

			VirtualElevation = virtualElevation;
		}

		/// <summary>
		///    Gets the type of intersection rounding.
		/// </summary>
		public VerticalIntersectionRoundingType RoundingType { get; private set; }

		/// <summary>
		///    Gets the vertical radius.
		/// </summary>
		public double Radius { get; private set; }

		/// <summary>
		///    Gets the vertical virtual intersection elevation.
		/// </summary>
		public double VirtualElevation { get; private set; }

		#region Equality Members

		/// <inheritdoc />
		public bool Equals(VerticalIntersectionPoint other)
		{
			return base.Equals(other) &&
				RoundingType == other.RoundingType &&
				Radius.Equals(other.Radius) &&
				VirtualElevation.Equals(other.VirtualElevation);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			return Equals(obj as VerticalIntersectionPoint);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return ((((base.GetHashCode() * 397) ^ (int) RoundingType) * 397) ^ Radius.GetHashCode()) * 397 ^ VirtualElevation.GetHashCode();
		}

		#endregion

		#region Misc Members

		/// <inheritdoc />
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
				"[at: {0}] roundingtype '{1}', radius '{2}', elevation '{3}'", LocalChainage, RoundingType, Radius, VirtualElevation);
		}

		/// <inheritdoc />
		protected internal override byte[] ToBytes()
		{
			return TrackMetadataSerializer.SerializeVerticalIntersection(this);
		}

		/// <summary>
		/// The stored radius is already finite, so the copy keeps the same rounding type.
		/// </summary>
		internal override ChainageMetadataItemBase CreateCopy()
		{
			return new VerticalIntersectionPoint(LocalChainage, Radius, VirtualElevation);
		}

		#endregion
	}
}
