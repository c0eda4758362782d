// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Linq;
using Brimeto.MGISSDK.Positions;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>Every logged position in turn: a track.</summary>
    public class TrackConstruction : GNSSConstruction
    {
        public override void Recalculate()
        {
            OutputPositions = InputPositions.Select(p => new Wgs84Position(p.Latitude, p.Longitude, p.Altitude)).ToList();
        }
    }
}
