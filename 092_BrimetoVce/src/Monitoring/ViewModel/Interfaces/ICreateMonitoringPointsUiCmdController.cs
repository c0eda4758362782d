using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Sdk.UI;
using System.Collections.Generic;

namespace Brimeto.Vce.Monitoring.ViewModel.Interfaces
{
    /// <summary>
    /// Contract for turning selected survey control points into monitoring points. Control points
    /// are identified by serial number, and points already monitored are preselected rather than
    /// created again.
    /// </summary>
    public interface ICreateMonitoringPointsUiCmdController
    {
        /// <summary>
        /// Creates a corresponding monitoring point for each control point in the set.
        /// </summary>
        /// <returns>The list of newly created monitoring points.</returns>
        IEnumerable<IMonitoringPoint> CreateMonitoringPoints(IMemberSelectionControl selectedPointsControl);

        /// <summary>
        /// Preselects all control points which already possess a corresponding monitoring point.
        /// </summary>
        void PreselectPoints();

        /// <summary>
        /// Determines if control point with the given serial number can be monitored.
        /// </summary>
        bool CanBeMonitored(uint serialNumber);
  }
}
