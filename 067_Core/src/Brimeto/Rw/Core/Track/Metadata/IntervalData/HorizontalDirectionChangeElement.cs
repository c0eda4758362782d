/*
 * Records an instantaneous change of heading at one chainage. The element has zero length, and the
 * base horizontal element carries its DirectionChange type with both radii set to zero. The change
 * is stored in radians and shown in degrees.
 */
using System.Globalization;
using Brimeto.Rw.Core.Units;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
    /// <summary>
    /// A horizontal interval data item which describes a change in declination of the path.
    /// </summary>
    public class HorizontalDirectionChangeElement : HorizontalTrackElement
    {
        private readonly double _directionChange;

        public HorizontalDirectionChangeElement(double localStartChainage, double directionChange) 
            : base(localStartChainage, localStartChainage, HorizontalTrackElementType.DirectionChange, 0, 0)
        {
            _directionChange = directionChange;
        }

        /// <summary>
        /// [rad]
        /// </summary>
        public double DirectionChange => _directionChange;

        public override string ToString()
        {
            // The radian value is multiplied by the degree conversion factor only for display; the
            // stored value stays in radians.
            return string.Format(CultureInfo.InvariantCulture, "Chainage = {0}m, Δ° = {1}°",
                LocalStartChainage, DirectionChange * UnitExtensions.ConversionFactor(Unit.Degree));
        }

        protected internal override byte[] ToBytes()
        {
            return TrackMetadataSerializer.SerializeHorizontalDirectionChange(this);
        }
    }
}
