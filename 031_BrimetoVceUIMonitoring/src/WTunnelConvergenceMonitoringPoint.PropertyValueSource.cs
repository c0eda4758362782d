using System;
using System.Globalization;

using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.UI.Monitoring
{
  public partial class WTunnelConvergenceMonitoringPoint
  {
    /// <summary>
    /// The convergence point's values the grid reads and writes: the displacement's reference date and the station
    /// thresholds a user edits (warning is the yellow limit, alarm the red one).
    /// </summary>
    private sealed partial class PropertyValueSource
    {
      internal object GetReferenceDate(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        // The entity is cast to ITunnelConvergenceMonitoringPoint first, so any other non-null
        // type throws InvalidCastException. Null, or no reference date, yields default(DateTime).
        return ((IMonitoringPoint) (ITunnelConvergenceMonitoringPoint) entity)?.Displacement?.ReferenceDateUtc?.ToLocalTime() ?? default (DateTime);
      }

      internal void SetStationWarning(object entity, object value, Brimeto.Vce.Core.Components.Project currentProject) =>
        this.SetThreshold(entity, value, currentProject, t => t.Station, (t, v) => t.Station = v, true);

      internal void SetOffsetWarning(object entity, object value, Brimeto.Vce.Core.Components.Project currentProject) =>
        this.SetThreshold(entity, value, currentProject, t => t.Offset, (t, v) => t.Offset = v, true);

      internal void SetVerticalWarning(object entity, object value, Brimeto.Vce.Core.Components.Project currentProject) =>
        this.SetThreshold(entity, value, currentProject, t => t.Vertical, (t, v) => t.Vertical = v, true);

      internal void SetStationAlarm(object entity, object value, Brimeto.Vce.Core.Components.Project currentProject) =>
        this.SetThreshold(entity, value, currentProject, t => t.Station, (t, v) => t.Station = v, false);

      internal void SetOffsetAlarm(object entity, object value, Brimeto.Vce.Core.Components.Project currentProject) =>
        this.SetThreshold(entity, value, currentProject, t => t.Offset, (t, v) => t.Offset = v, false);

      internal void SetVerticalAlarm(object entity, object value, Brimeto.Vce.Core.Components.Project currentProject) =>
        this.SetThreshold(entity, value, currentProject, t => t.Vertical, (t, v) => t.Vertical = v, false);

      /// <summary>
      /// Thresholds come from the monitoring service for the point's station, not from the point
      /// itself. The setters above choose Station, Offset or Vertical, and warning (Yellow) or
      /// alarm (Red).
      /// </summary>
      private void SetThreshold(object entity, object value, Brimeto.Vce.Core.Components.Project currentProject,
        Func<IStationPointThresholds, IMonitoringThreshold> get, Action<IStationPointThresholds, IMonitoringThreshold> set, bool warning)
      {
        // A direct cast, so an entity of another type throws instead of being ignored.
        var point = (ITunnelConvergenceMonitoringPoint) entity;
        IStationPointThresholds thresholds = this.owner.monitoringService.GetConvergencePointStationThreshold((ITunnelConvergenceMonitoringPointBase) point);
        // With no station thresholds the edit is dropped without recalculation.
        if (thresholds == null)
          return;
        IMonitoringThreshold threshold = get(thresholds);
        // A missing threshold is created and attached first, so the first edit of an empty cell is
        // kept.
        if (threshold == null)
        {
          threshold = new MonitoringThreshold();
          set(thresholds, threshold);
        }
        // Parsed with the invariant culture. A null value gives 0, and a non-numeric string throws
        // after any new threshold is attached.
        double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
        if (warning)
          threshold.Yellow = number;
        else
          threshold.Red = number;
        // The recalculation receives the station thresholds that were just changed, not the
        // point's own.
        this.owner.monitoringService.RecalculateDependenciesAfterChangeStationThreshold((IMonitoringPoint) point, thresholds, (Brimeto.Vce.Interfaces.Client.IProject) currentProject);
      }
    }
  }
}
