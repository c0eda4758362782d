// Stand-in for Brimeto.Vce.Coordinates.Point of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A survey point member of a project: a name, a position and a feature code.</summary>
    public class Point : EntityBase, ISurveyPoint, IPoint, IFeatureHost, IFeatureCodeHost, IUpdatablePointLocationForVD, IPointWithCoordinates, Brimeto.Sdk.Interfaces.IPointFeatureHost
    {
        public Point(uint serialNumber) : base(serialNumber) { }

        public Point3D Position { get; set; } = Point3D.Undefined;
        public string PointID { get; set; } = string.Empty;
        public string FeatureCode { get; set; } = string.Empty;

        /// <summary>The name the point is shown under (its point ID).</summary>
        public string AnchorName => Name;
        public override string Name { get => PointID; set => PointID = value; }

        /// <summary>Creates a point in the project's point collection.</summary>
        public static Point CreatePoint(IProject project, string pointId)
        {
            var point = PointCollection.ProvidePointCollection(project).Add<Point>();
            point.PointID = pointId;
            return point;
        }

        public void AddPosition(Point3D position) => Position = position;

        /// <summary>A plain survey point hosts no feature.</summary>
        public bool IsHosting => false;
        public IFeature Provide() => null;
        public void DeleteFeatureAndUnhost() { }
        public void AddOrReplaceCoordinate(NEECoordinate coordinate) => Position = coordinate.Position;

        /// <summary>A coordinate's grid pair (easting, northing) and elevation replace those of the position; parts it lacks are kept.</summary>
        public void AddOrReplaceCoordinate(ICoordinate coordinate)
        {
            var horizontal = coordinate.GetComponent(CoordComponentType.GridHorizontal);
            var elevation = coordinate.GetComponent(CoordComponentType.GridElevation);
            bool hasHorizontal = horizontal != null && !double.IsNaN(horizontal[0]) && !double.IsNaN(horizontal[1]);
            bool hasElevation = elevation != null && !double.IsNaN(elevation[0]);
            Position = new Point3D(hasHorizontal ? horizontal[0] : Position.X, hasHorizontal ? horizontal[1] : Position.Y, hasElevation ? elevation[0] : Position.Z);
        }

        /// <summary>Adds a coordinate; grid and local coordinates (north, east, elevation) set the position.</summary>
        public void AddCoordinate(ResultCoordinate coordinate)
        {
            Coordinates.Add(coordinate);
            Position = new Point3D(coordinate.Second, coordinate.First, coordinate.Third);
        }

        public List<ResultCoordinate> Coordinates { get; } = new List<ResultCoordinate>();

        /// <summary>Removes one coordinate of the point.</summary>
        public void RemoveCoordinate(ResultCoordinate coordinate) => Coordinates.Remove(coordinate);

        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public IFeatureCode[] FeatureCodes { get; set; } = new IFeatureCode[0];
        /// <summary>How many coordinates the point holds: its position and those added.</summary>
        public int NumberOfCoordinates => (Position.IsUndefined ? 0 : 1) + Coordinates.Count;

        /// <summary>The point's position in a grid kind; the stand-in keeps no geodetic positions, so other kinds give null.</summary>
        public ICoordinate GetPosition(CoordType type)
        {
            if (Position.IsUndefined) return null;
            switch (type)
            {
                case CoordType.GridE:
                case CoordType.GridNEE:
                case CoordType.GridNEEHlocal:
                case CoordType.HGlobal:
                case CoordType.HLocal:
                    return new PositionCoordinate(Position);
                default:
                    return null;
            }
        }

        /// <summary>The serial number of the point's layer.</summary>
        public uint Layer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);

        /// <summary>Where the point is drawn: its position.</summary>
        public Point3D AnchorPoint => Position;

        /// <summary>The point a tie point was measured to check (0 when none).</summary>
        public uint ValidationProStreamTiePointOriginalPointID { get; set; }

        /// <summary>Builds a feature of the definition on this point; the point keeps it as its hosted feature.</summary>
        public IFeature CreateAndHost(Brimeto.Vce.Interfaces.FeatureDefinitions.IPointFeatureDefinition definition)
        {
            HostedFeature = new Brimeto.Vce.Features.HostedFeature(SerialNumber, definition as Brimeto.Sdk.Interfaces.IFeatureDefinition, this);
            FeatureCode = (definition as Brimeto.Sdk.Interfaces.IFeatureDefinition)?.Code ?? FeatureCode;
            return HostedFeature;
        }

        /// <summary>The feature built on the point by CreateAndHost (null when none).</summary>
        public IFeature HostedFeature { get; private set; }

        /// <summary>Whether the point's name, elevation and feature code labels are drawn.</summary>
        public PointLabelVisibility PointIdVisibility { get; set; }
        public PointLabelVisibility PointElevationVisibility { get; set; }
        public PointLabelVisibility PointFeatureCodeVisibility { get; set; }

        /// <summary>Removes the point's coordinates.</summary>
        public void RemoveCoordinates()
        {
            Coordinates.Clear();
            Position = Point3D.Undefined;
        }

        /// <summary>The ID offered for a project's first point.</summary>
        public const string DefaultSuggestedPointId = "0";
    

        /// <summary>Moves the point by the transform.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.TransformReturnType Transform(Brimeto.Vce.Interfaces.SnapIn.TransformData transform)
        {
            Position = transform.Apply(Position);
            return Brimeto.Vce.Interfaces.SnapIn.TransformReturnType.Success;
        }

        /// <summary>Adds a grid coordinate given as north, east and elevation.</summary>
        public void AddCoordinate(NEECoordinate coordinate)
            => AddCoordinate(new ResultCoordinate(CoordSystem.Grid, coordinate.Position.Y, coordinate.Position.X, CoordQuality.Control, coordinate.Position.Z, CoordQuality.Control, CoordComponentType.GRID));
    }
}
