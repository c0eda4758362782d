// Stand-in for Brimeto.Vce.Core.GridCoordinateSystem of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Core
{
    /// <summary>A plain grid coordinate system: north, east and elevation in metres, directions as bearings in degrees.</summary>
    public sealed class GridCoordinateSystem : ICoordinateSystemDefinition
    {
        public static readonly GridCoordinateSystem Instance = new GridCoordinateSystem();

        private static string F(double v) => v.ToString("F3", CultureInfo.InvariantCulture);

        public CoordinateSystemtype CSType => CoordinateSystemtype.Grid;
        public uint ContainerSerial => 0;
        public uint ReferenceSerial => 0;
        public bool Isotropic => true;
        public CoordinateType X => CoordinateType.Easting;
        public CoordinateType Y => CoordinateType.Northing;
        public CoordinateType Z => CoordinateType.Elevation;
        public CoordinateType[] CoordinateOrder => new[] { CoordinateType.Northing, CoordinateType.Easting, CoordinateType.Elevation };
        public string[] CoordinateLabels => new[] { "North", "East", "Elevation" };
        public string DirectionLabel => "Bearing";
        public string DistanceLabel => "Distance";
        public string[] PolarVectorLabels => new[] { "Bearing", "Distance" };
        public string DeltaXLabel => "dE";
        public string DeltaYLabel => "dN";

        public string[] FormatCoordinate(Point3D c) => new[] { F(c.Y), F(c.X), double.IsNaN(c.Z) ? "?" : F(c.Z) };
        public string FormatCoordinate2(Point3D c, IFormatProperties property) => string.Join(", ", FormatCoordinate(c));
        /// <summary>A bearing (radians, clockwise from north) in degrees.</summary>
        public string FormatDirection(double direction) => (((direction * 180 / Math.PI) % 360 + 360) % 360).ToString("F4", CultureInfo.InvariantCulture);
        public string FormatDistance(double distance) => F(distance);
        public string FormatDistanceWithAlternate(double distance) => F(distance);
        public string FormatElevation(double elevation) => F(elevation);
        public string[] FormatPolarVector(Vector3D delta) => new[] { FormatDirection(Math.Atan2(delta.X, delta.Y)), F(delta.Length2D) };
        public string FormatXDistance(double deltaX) => F(deltaX);
        public string FormatYDistance(double deltaY) => F(deltaY);
        public string FormatStation(double station, IStationComputation alignment) => F(station);

        /// <summary>Reads "north, east[, elevation]"; a missing elevation is taken from the anchor point.</summary>
        public Point3D Parse(string text, Point3D anchorPoint)
        {
            var parts = (text ?? string.Empty).Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray();
            if (parts.Length < 2) throw new FormatException("A coordinate needs a north and an east value: " + text);
            return new Point3D(parts[1], parts[0], parts.Length > 2 ? parts[2] : anchorPoint.Z);
        }
    }
}
