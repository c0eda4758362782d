// Stand-in for Brimeto.Vce.Core.Components.WorldView.CoordinateDefinition of the host application's SDK: the world view's coordinate system,
// which writes and reads coordinates as the project grid does.
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Core.Components
{
    public partial class WorldView
    {
        /// <summary>The coordinate system of the world (plan) views.</summary>
        public class CoordinateDefinition : ICoordinateSystemDefinition
        {
            private readonly ICoordinateSystemDefinition grid = GridCoordinateSystem.Instance;

            public CoordinateSystemtype CSType => grid.CSType;
            public uint ContainerSerial => grid.ContainerSerial;
            public uint ReferenceSerial => grid.ReferenceSerial;
            public bool Isotropic => grid.Isotropic;
            public CoordinateType X => grid.X;
            public CoordinateType Y => grid.Y;
            public CoordinateType Z => grid.Z;
            public string[] FormatCoordinate(Point3D coordinate) => grid.FormatCoordinate(coordinate);
            public string FormatCoordinate2(Point3D coordinate, IFormatProperties property) => grid.FormatCoordinate2(coordinate, property);
            public string FormatDirection(double direction) => grid.FormatDirection(direction);
            public string FormatDistance(double distance) => grid.FormatDistance(distance);
            public string FormatDistanceWithAlternate(double distance) => grid.FormatDistanceWithAlternate(distance);
            public string FormatElevation(double elevation) => grid.FormatElevation(elevation);
            public string[] FormatPolarVector(Vector3D delta) => grid.FormatPolarVector(delta);
            public string FormatXDistance(double deltaX) => grid.FormatXDistance(deltaX);
            public string FormatYDistance(double deltaY) => grid.FormatYDistance(deltaY);
            public string FormatStation(double station, IStationComputation alignment) => grid.FormatStation(station, alignment);
            public string[] CoordinateLabels => grid.CoordinateLabels;
            public CoordinateType[] CoordinateOrder => grid.CoordinateOrder;
            public string DirectionLabel => grid.DirectionLabel;
            public string DistanceLabel => grid.DistanceLabel;
            public string[] PolarVectorLabels => grid.PolarVectorLabels;
            public string DeltaXLabel => grid.DeltaXLabel;
            public string DeltaYLabel => grid.DeltaYLabel;
            public Point3D Parse(string text, Point3D anchorPoint) => grid.Parse(text, anchorPoint);
        }
    }
}
