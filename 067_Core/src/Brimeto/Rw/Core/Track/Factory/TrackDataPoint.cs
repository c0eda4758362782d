using System;
using System.Globalization;
using System.Linq;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Factory
{
    /// <summary>
    /// Contains data for a point on the track
    /// </summary>
    public class TrackDataPoint
    {
        /// <summary>
        /// Values are stored as given, with no range or unit checks; all properties are set only
        /// here.
        /// </summary>
        public TrackDataPoint(double easting, double northing, double elevation, double inclination, double gauge, Side heightReferenceRail, Side positionReferenceRail)
        {
            Easting = easting;
            Northing = northing;
            Elevation = elevation;
            Inclination = inclination;
            Gauge = gauge;
            HeightReferenceRail = heightReferenceRail;
            PositionReferenceRail = positionReferenceRail;
        }


        /// <summary>
        /// UTM rail head easting
        /// </summary>
        public double Easting { get; private set; }

        /// <summary>
        /// UTM rail head northing
        /// </summary>
        public double Northing { get; private set; }

        /// <summary>
        /// Elevation above geoid, at point between RailRoadHead
        /// </summary>
        public double Elevation { get; private set; }

        /// <summary>
        /// Inclination as seen from the side, positive inclination indicates a right bend (or left curve)
        /// </summary>
        public double Inclination { get; private set; }

        /// <summary>
        /// Distance measured from top surface of rail, between rail heads
        /// </summary>
        public double Gauge { get; private set; }

        /// <summary>
        /// Side used for elevation calculation
        /// </summary>
        public Side HeightReferenceRail { get; private set; }

        /// <summary>
        /// Side used for position
        /// </summary>
        public Side PositionReferenceRail { get; private set; }

        /// <summary>
        /// Builds the point from Easting, Northing and Elevation only; Gauge, Inclination and the
        /// reference rails are not carried over.
        /// </summary>
        public Point3D GetPoint()
        {
            return new Point3D(Easting, Northing, Elevation);
        }

        /// <summary>
        /// All three branches produce the same text, so HeightReferenceRail does not change the
        /// output; the switch only selects among identical formats.
        /// </summary>
        public override string ToString()
        {           
            switch (HeightReferenceRail)
            {
                case Side.Left:
                    // Gauge is printed in millimetres (×1000) and Inclination in degrees (×180/π),
                    // so both are stored in metres and radians. Example: gauge 1.435 prints as
                    // "1435.0mm".
                    return String.Format(CultureInfo.InvariantCulture, "{0:F1}mm, {1:F4}\x00B0, {2:0.000} {3:0.000} {4:0.000}", Gauge * 1000,
                        Inclination * 180 / Math.PI, Easting, Northing, Elevation);
                case Side.Right:
                    return String.Format(CultureInfo.InvariantCulture, "{0:F1}mm, {1:F4}\x00B0, {2:0.000} {3:0.000} {4:0.000}", Gauge * 1000,
                        Inclination * 180 / Math.PI, Easting, Northing, Elevation);                    
            }
            // Reached for any Side value other than Left or Right; the output matches the other
            // branches.
            return String.Format(CultureInfo.InvariantCulture, "{0:F1}mm, {1:F4}\x00B0, {2:0.000} {3:0.000} {4:0.000}", Gauge * 1000,
                        Inclination * 180 / Math.PI, Easting, Northing, Elevation);
        }      
    }

    /// <summary>
    /// Contains design track data for a point on the track 
    /// </summary>
    public class TrackDesignDataPoint : TrackDataPoint
    {
        /// <summary>
        /// Adds design-track chainage and cant offset to the measured fields; the base constructor
        /// runs first.
        /// </summary>
        public TrackDesignDataPoint(double easting, double northing, double elevation, double inclination, double gauge, Side heightReferenceRail, Side positionReferenceRail,
                                    double localChainage, double cantOffset)
            : base(easting, northing, elevation, inclination, gauge, heightReferenceRail, positionReferenceRail)
        {
            LocalChainage = localChainage;
            CantOffset = cantOffset;
        }

        /// <summary>
        /// Chainage on the design-track for the corresponding TrackDataPoint
        /// </summary>
        public double LocalChainage { get; private set; }

        /// <summary>
        /// Cant offset value for the corresponding TrackDataPoint
        /// </summary>
        public double CantOffset { get; private set; }
    }
}
