// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    /// <summary>The project's coordinate system definition: here its name.</summary>
    public class CSDefinition : Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition
    {
        public string CoordinateSystem { get; set; } = string.Empty;

        /// <summary>The zone of the coordinate system and the geoid the definition is used with (none by default).</summary>
        public string Zone { get; set; } = string.Empty;
        public Brimeto.Vce.Interfaces.Commands.IGeoidRecord Geoid { get; set; }

        /// <summary>A definition for the zone record, with its datum and geoid.</summary>
        public static CSDefinition CreateObject(Brimeto.Vce.Interfaces.Commands.ICoordinateSystemRecord record)
            => new CSDefinition
            {
                CoordinateSystem = record.Name,
                Zone = record.Name,
                Datum = new Datum { Name = record.Datum?.Name ?? string.Empty, Method = record.Datum?.Type.ToString() ?? string.Empty },
                Geoid = record.Geoid
            };

        /// <summary>The datum and the projection (method and parameters) of the definition.</summary>
        public Datum Datum { get; set; } = new Datum();
        public ProjectionParameters Projection { get; set; } = new ProjectionParameters();

        /// <summary>Sets up the coordinate system library's licence context, which the stand-in needs none of.</summary>
        public static void SetLicenseContext()
        {
        }

        /// <summary>The coordinate system record (written out by the EPSG writer).</summary>
        public Brimeto.CoreX.CSD.IRecord ICoordinateSystem { get; set; } = new Brimeto.CoreX.CSD.CoordinateSystemRecord();

        /// <summary>The transformations between reference frames over time.</summary>
        public TimeDependentTransformer TDDTransformer { get; } = new TimeDependentTransformer();

        /// <summary>The global reference frame (and its epoch, a decimal year) the project keeps its positions in; none by default.</summary>
        public int? ReferenceGlobalFrameID { get; set; }
        public double ReferenceGlobalFrameEpoch { get; set; }
        public string ReferenceGlobalFrameName { get; set; }

        /// <summary>Latitude and longitude (radians) of the grid origin: the stand-in's projection is a plane tangent to a sphere there.</summary>
        public double OriginLatitude { get; set; }
        public double OriginLongitude { get; set; }

        private const double EarthRadius = 6378137.0;

        /// <summary>A grid position (easting X, northing Y, elevation Z) as longitude X, latitude Y (radians) and height Z.</summary>
        public Brimeto.Vce.Geometry.Point3D GridToGeodetic(Brimeto.Vce.Geometry.Point3D grid)
        {
            double latitude = OriginLatitude + grid.Y / EarthRadius;
            double longitude = OriginLongitude + grid.X / (EarthRadius * System.Math.Cos(OriginLatitude));
            return new Brimeto.Vce.Geometry.Point3D(longitude, latitude, grid.Z);
        }

        /// <summary>Converts coordinates between the grid of the definition and geodetic positions.</summary>
        public ITransformer ITransformer => new CSDTransformer(this);

        /// <summary>Longitude X, latitude Y (radians) and height Z as a grid position: the inverse of GridToGeodetic.</summary>
        public Brimeto.Vce.Geometry.Point3D GeodeticToGrid(Brimeto.Vce.Geometry.Point3D geodetic)
        {
            double northing = (geodetic.Y - OriginLatitude) * EarthRadius;
            double easting = (geodetic.X - OriginLongitude) * EarthRadius * System.Math.Cos(OriginLatitude);
            return new Brimeto.Vce.Geometry.Point3D(easting, northing, geodetic.Z);
        }

        /// <summary>The height scale factor (R + h) / R at a latitude (radians) and ellipsoid height, R the mean radius of curvature there.</summary>
        public double HeightScaleFactor_TGO_Style(double latitude, double ellipsoidHeight)
        {
            double a = Datum.Ellipsoid.SemiMajorAxis, f = 1.0 / Datum.Ellipsoid.InverseFlattening, e2 = f * (2 - f);
            double w = 1 - e2 * System.Math.Sin(latitude) * System.Math.Sin(latitude);
            double radius = System.Math.Sqrt(a * (1 - e2) / (w * System.Math.Sqrt(w)) * a / System.Math.Sqrt(w));
            return (radius + ellipsoidHeight) / radius;
        }

        /// <summary>The grid-to-ground factor of a height scale factor and a projection scale factor.</summary>
        public static double GroundScaleFactor(double heightScaleFactor, double projectionScaleFactor) => heightScaleFactor / projectionScaleFactor;

        /// <summary>Whether the definition is the default one (no zone set), and whether it is a local system left undefined: the
        /// stand-in knows no local systems.</summary>
        public bool IsDefault => string.IsNullOrEmpty(Zone) && string.IsNullOrEmpty(CoordinateSystem);
        public bool IsUndefinedLocalSystem => false;

        // As a coordinate system of the project the definition formats and parses its grid coordinates.
        private static Brimeto.Vce.Core.GridCoordinateSystem Grid => Brimeto.Vce.Core.GridCoordinateSystem.Instance;
        public Brimeto.Vce.Interfaces.SnapIn.CoordinateSystemtype CSType => Grid.CSType;
        public uint ContainerSerial => Grid.ContainerSerial;
        public uint ReferenceSerial => Grid.ReferenceSerial;
        public bool Isotropic => Grid.Isotropic;
        public Brimeto.Vce.Interfaces.Units.CoordinateType X => Grid.X;
        public Brimeto.Vce.Interfaces.Units.CoordinateType Y => Grid.Y;
        public Brimeto.Vce.Interfaces.Units.CoordinateType Z => Grid.Z;
        public string[] FormatCoordinate(Brimeto.Vce.Geometry.Point3D coordinate) => Grid.FormatCoordinate(coordinate);
        public string FormatCoordinate2(Brimeto.Vce.Geometry.Point3D coordinate, Brimeto.Vce.Interfaces.Units.IFormatProperties property) => Grid.FormatCoordinate2(coordinate, property);
        public string FormatDirection(double direction) => Grid.FormatDirection(direction);
        public string FormatDistance(double distance) => Grid.FormatDistance(distance);
        public string FormatDistanceWithAlternate(double distance) => Grid.FormatDistanceWithAlternate(distance);
        public string FormatElevation(double elevation) => Grid.FormatElevation(elevation);
        public string[] FormatPolarVector(Brimeto.Vce.Geometry.Vector3D delta) => Grid.FormatPolarVector(delta);
        public string FormatXDistance(double deltaX) => Grid.FormatXDistance(deltaX);
        public string FormatYDistance(double deltaY) => Grid.FormatYDistance(deltaY);
        public string FormatStation(double station, Brimeto.Vce.Interfaces.Client.IStationComputation alignment) => Grid.FormatStation(station, alignment);
        public string[] CoordinateLabels => Grid.CoordinateLabels;
        public Brimeto.Vce.Interfaces.Units.CoordinateType[] CoordinateOrder => Grid.CoordinateOrder;
        public string DirectionLabel => Grid.DirectionLabel;
        public string DistanceLabel => Grid.DistanceLabel;
        public string[] PolarVectorLabels => Grid.PolarVectorLabels;
        public string DeltaXLabel => Grid.DeltaXLabel;
        public string DeltaYLabel => Grid.DeltaYLabel;
        public Brimeto.Vce.Geometry.Point3D Parse(string text, Brimeto.Vce.Geometry.Point3D AnchorPoint) => Grid.Parse(text, AnchorPoint);
    }
}
