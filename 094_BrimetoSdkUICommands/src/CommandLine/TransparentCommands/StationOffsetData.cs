/*
 * Computes a point at a station and offset along a station provider that is an IPolyseg, in UCS or
 * world coordinates. Both public getters use GetComputedCoordinate. It returns Point3D.Undefined
 * when the provider is not an IPolyseg or the station is not found.
 */
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
  public class StationOffsetData : IStationOffsetData
  {
    public double Offset { get; set; }
    public double Station { get; set; }
    public ISnapIn StationProvider { get; set; }
    private Point3D GetComputedCoordinate(bool isUcs)
    {
      if (this.StationProvider is IPolyseg stationProvider)
      {
        Brimeto.Vce.Geometry.PolySeg.PolySeg computePolySeg = stationProvider.ComputePolySeg();
        if (computePolySeg.FindPointFromStation(this.Station, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment _, out double _, out Point3D stationPoint, out Vector3D rightDirection))
        {
          // Clearing h before normalizing gives a unit vector without that component, so Offset is
          // measured along the rest; a negative Offset goes against rightDirection.
          rightDirection.h = 0.0;
          rightDirection.Normalize();
          Point3D point = stationPoint + rightDirection * Offset;
          // The OCS-to-world transform is applied only for world output and only when the polyseg
          // has that matrix; otherwise the point is returned untransformed.
          if (!isUcs && computePolySeg.OCSToWorld != (Matrix4D) null)
            point = computePolySeg.OCSToWorld.TransformPoint(point);
          return point;
        }
      }
      return Point3D.Undefined;
    }

    public Point3D GetUCSCoordinate() => this.GetComputedCoordinate(true);

    public Point3D GetWCSCoordinate() => this.GetComputedCoordinate(false);

    public IViewSupportsCursor ClickWindow { get; set; }

    public ICoordinateSystemDefinition CoordinateSystemDefinition =>
      ISnapInHelpers.GetCoordinateSystemDefinition(this.StationProvider);

    public ResponseStatus Status { get; set; }
  }
}
