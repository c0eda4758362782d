using System;
using System.Globalization;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.UI.Monitoring
{
    /// <summary>
    /// The point's property values the grid reads and writes: the displacement's reference date and the thresholds a user
    /// edits (warning is the yellow limit, alarm the red one).
    /// </summary>
    public partial class WMonitoringPoint
    {
        private object GetReferenceDateDisplacement(object entity, Project project)
        {
            // A null entity, or a point with no displacement or reference date, yields
            // default(DateTime) instead of null. A non-null entity that is not an IMonitoringPoint
            // throws InvalidCastException.
            return ((IMonitoringPoint)entity)?.Displacement?.ReferenceDateUtc?.ToLocalTime() ?? default(DateTime);
        }

        private void SetWarning2DData(object entity, object value, Project project) =>
            SetThreshold(entity, value, project, t => t._2D, (t, v) => t._2D = v, true);

        private void SetWarning3DData(object entity, object value, Project project) =>
            SetThreshold(entity, value, project, t => t._3D, (t, v) => t._3D = v, true);

        private void SetWarningElevationData(object entity, object value, Project project) =>
            SetThreshold(entity, value, project, t => t.Elevation, (t, v) => t.Elevation = v, true);

        private void SetAlarm2DData(object entity, object value, Project project) =>
            SetThreshold(entity, value, project, t => t._2D, (t, v) => t._2D = v, false);

        private void SetAlarm3DData(object entity, object value, Project project) =>
            SetThreshold(entity, value, project, t => t._3D, (t, v) => t._3D = v, false);

        private void SetAlarmElevationData(object entity, object value, Project project) =>
            SetThreshold(entity, value, project, t => t.Elevation, (t, v) => t.Elevation = v, false);

        /// <summary>
        /// The six setters above differ only in which threshold they touch, and in whether the
        /// warning (Yellow) or alarm (Red) value is written.
        /// </summary>
        private void SetThreshold(object entity, object value, Project project,
            Func<IMonitoringPointThresholds, IMonitoringThreshold> get, Action<IMonitoringPointThresholds, IMonitoringThreshold> set, bool warning)
        {
            var point = entity as IMonitoringPoint;
            // The edit is dropped silently when the entity is not a point, has no thresholds, or
            // the service refuses the update.
            if (point?.Thresholds == null || !monitoringService.CanThresholdBeUpdated(point))
            {
                return;
            }

            var threshold = get(point.Thresholds);
            // A missing threshold is created and attached first, so the first edit of an empty
            // cell is kept.
            if (threshold == null)
            {
                threshold = new MonitoringThreshold();
                set(point.Thresholds, threshold);
            }

            // Parsed with the invariant culture, so "1.5" reads the same under any UI culture. A
            // null value gives 0, and a non-numeric string throws FormatException after any new
            // threshold is already attached.
            var number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (warning)
            {
                threshold.Yellow = number;
            }
            else
            {
                threshold.Red = number;
            }

            // Dependents are recalculated only after the new limit is stored.
            monitoringService.RecalculateDependenciesAfterChangeThreshold(point, project);
        }
    }
}
