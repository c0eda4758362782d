// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Collections.Generic;
using Brimeto.MGISSDK.Positions;
using Brimeto.MGISSDK.Utilities;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A point whose coordinate was keyed in.</summary>
    public class ManualPointConstruction : CompoundConstruction
    {
        private Wgs84Position position;

        public void SetCoordinate(double latitude, Angle latitudeUnit, double longitude, Angle longitudeUnit, double height, Angle heightUnit)
        {
            position = new Wgs84Position(ToRadians(latitude, latitudeUnit), ToRadians(longitude, longitudeUnit), height);
        }

        public override void Recalculate()
        {
            OutputPositions = position == null ? new List<Wgs84Position>() : new List<Wgs84Position> { position };
        }
    }
}
