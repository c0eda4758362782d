// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System;
using System.Collections.Generic;
using Brimeto.MGISSDK.Positions;
using Brimeto.MGISSDK.Utilities;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>How a feature's positions are made; Recalculate fills OutputPositions.</summary>
    public abstract class Construction
    {
        /// <summary>Mean earth radius in metres, to turn metre offsets into angles.</summary>
        protected const double EarthRadius = 6371000.0;

        public List<Wgs84Position> OutputPositions { get; protected set; } = new List<Wgs84Position>();

        public abstract void Recalculate();

        protected static double ToRadians(double value, Angle unit) => unit == Angle.Deg ? value * Math.PI / 180.0 : value;

        /// <summary>The position moved by east and north metres and an up offset.</summary>
        protected static Wgs84Position Offset(Wgs84Position from, double east, double north, double up)
        {
            double latitude = from.Latitude + north / EarthRadius;
            double longitude = from.Longitude + east / (EarthRadius * Math.Cos(from.Latitude));
            return new Wgs84Position(latitude, longitude, from.Height + up);
        }
    }
}
