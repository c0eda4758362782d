/*
 * Works out where monitoring points are and which tunnel and station each belongs to. A point's
 * current position comes from its parent point, and its previous epoch position is that minus the
 * recorded displacement. The tunnel link follows the concordance from the point to the first
 * station monitoring object observing it, then to that object's first parent tunnel monitoring
 * object. The tunnel's name is turned into a serial number through a name cache that falls back to
 * searching corridors. Points for one tunnel are found by running this lookup over every
 * monitoring point in the project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Alignment.Tunnel.AsBuiltHelper;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Services.Tunneling.Monitoring
{
  internal class MonitoringHelper
  {
    private IProject m_project;
    /// <summary>
    /// Cache from tunnel name to serial number. A name that was not found is stored as 0, so later
    /// misses skip the project search. RemoveTunnel matches on the value because several keys that
    /// differ only in case can map to the same tunnel.
    /// </summary>
    private Dictionary<string, uint> m_tunnelNameToSerialNumberLookup;

    public MonitoringHelper(IProject project)
    {
      m_project = project;
      m_tunnelNameToSerialNumberLookup = new Dictionary<string, uint>();
    }


    public bool GetCoordinates(IMonitoringPoint monitoringPoint, out Point3D position)
    {
      // Undefined when the point, its parent point or the position is missing, and the method then
      // returns false.
      position = monitoringPoint?.ParentPoint?.Position ?? Point3D.Undefined;
      return position.IsUndefined == false;
    }

    public bool GetLastEpochCoordinates(IMonitoringPoint monitoringPoint, out Point3D position)
    {
      position = Point3D.Undefined;
      if (GetCoordinates(monitoringPoint, out var calculatedPosition))
      {
        // ??'s help satisfy ReSharper
        position = calculatedPosition - new Vector3D(monitoringPoint?.Displacement?.DeltaEasting ?? 0.0,
          monitoringPoint?.Displacement?.DeltaNorthing ?? 0.0,
          monitoringPoint?.Displacement?.DeltaElevation ?? 0.0);
      }

      return position.IsUndefined == false;
    }

    public bool GetTunnelSerialAndStation(IMonitoringPoint monitoringPoint, out uint tunnelSerialNumber,
      out double tunnelStation)
    {
      tunnelSerialNumber = 0;
      tunnelStation = 0.0;

      var stationFront = m_project.Concordance
        .GetObserversOf(monitoringPoint.SerialNumber)
        .OfType<IStationMonitoringObject>()
        .FirstOrDefault();

      // Only the first parent is checked; if it is not a tunnel monitoring object, both outputs
      // stay 0.
      var tunnelMonitoringObject = stationFront?
        .ParentMonitoringObjects
        .FirstOrDefault() as ITunnelMonitoringObject;
      if (tunnelMonitoringObject is null)
      {
        return false;
      }

      tunnelSerialNumber =
        GetTunnelSerialNumberFromName(tunnelMonitoringObject.Name);
      tunnelStation = stationFront?.Position ?? 0.0;
      var value = (tunnelSerialNumber > 0);

      // The outputs can already be set when this returns false, for example with an unknown tunnel
      // name (serial 0) or a NaN station.
      return value && double.IsNaN(tunnelStation) == false;
    }

    public void RedrawMonitoringPointsAssociatedWithTunnel(uint tunnelSerial)
    {
      foreach (var monitoringPoint in GetMonitoringPointsAssociatedWithTunnel(tunnelSerial))
      {
        monitoringPoint.RefreshGraphics();
      }
    }

    public IEnumerable<IMonitoringPoint> GetMonitoringPointsAssociatedWithTunnel(uint tunnelSerial)
    {
      var monPoints =
        m_project?.ResolveService<IMonitoringPointsCollectionService>()?.FindOrCreate(m_project);

      // The filter runs lazily on each enumeration, repeating the concordance walk per point and
      // possibly filling the name cache. An empty array comes back when the service or collection
      // is unavailable.
      return (monPoints?.MonitoringPoints
                .Where(monitoringPoint =>
                  GetTunnelSerialAndStation(monitoringPoint, out var pointTunnelSN, out _) &&
                  pointTunnelSN == tunnelSerial) ??
              new IMonitoringPoint[] { });
    }


    public void RemoveTunnel(uint tunnelSerial)
    {
      foreach (var toRemove in m_tunnelNameToSerialNumberLookup
                .Where(kvp => kvp.Value == tunnelSerial)
                .ToList()
              )
      {
        m_tunnelNameToSerialNumberLookup.Remove(toRemove.Key);
      }
    }

    public uint GetTunnelSerialNumberFromName(string tunnelName)
    {
      uint tunnelSerialNumber;
      if (m_tunnelNameToSerialNumberLookup.ContainsKey(tunnelName))
      {
        tunnelSerialNumber = m_tunnelNameToSerialNumberLookup[tunnelName];
      }
      else
      {
        // we have no faster lookup first, so look for them in project.
        var tunnel = FindTunnelWithName(tunnelName);
        tunnelSerialNumber = tunnel?.SerialNumber ?? 0;
        // A miss is cached as 0, which GetTunnelSerialAndStation treats as "no tunnel".
        m_tunnelNameToSerialNumberLookup[tunnelName] = tunnelSerialNumber;
      }

      return tunnelSerialNumber;
    }

    private Tunnel FindTunnelWithName(string tunnelName)
    {
      return m_project
        .GetMemberContainer(MandatoryContainers.RoadDesign)
        .OfType<Corridor.Corridor>()
        .Where(x => x.HasTunnels)
        .SelectMany(x => x.GetOrCreateTunnelCollection.Tunnels)
        .FirstOrDefault(a => String.Compare(a.Name, tunnelName, true) == 0);
    }
  }
}
