// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A coordinate system of a project: how it orders, formats and parses coordinates.</summary>
    public interface ICoordinateSystemDefinition
    {
        CoordinateSystemtype CSType { get; }
        uint ContainerSerial { get; }
        uint ReferenceSerial { get; }
        bool Isotropic { get; }
        Brimeto.Vce.Interfaces.Units.CoordinateType X { get; }
        Brimeto.Vce.Interfaces.Units.CoordinateType Y { get; }
        Brimeto.Vce.Interfaces.Units.CoordinateType Z { get; }
        string[] FormatCoordinate(Brimeto.Vce.Geometry.Point3D coordinate);
        string FormatCoordinate2(Brimeto.Vce.Geometry.Point3D coordinate, Brimeto.Vce.Interfaces.Units.IFormatProperties property);
        string FormatDirection(double direction);
        string FormatDistance(double distance);
        string FormatDistanceWithAlternate(double distance);
        string FormatElevation(double elevation);
        string[] FormatPolarVector(Brimeto.Vce.Geometry.Vector3D delta);
        string FormatXDistance(double deltaX);
        string FormatYDistance(double deltaY);
        string FormatStation(double station, Brimeto.Vce.Interfaces.Client.IStationComputation alignment);
        string[] CoordinateLabels { get; }
        Brimeto.Vce.Interfaces.Units.CoordinateType[] CoordinateOrder { get; }
        string DirectionLabel { get; }
        string DistanceLabel { get; }
        string[] PolarVectorLabels { get; }
        string DeltaXLabel { get; }
        string DeltaYLabel { get; }
        Brimeto.Vce.Geometry.Point3D Parse(string text, Brimeto.Vce.Geometry.Point3D AnchorPoint);
    }
}
