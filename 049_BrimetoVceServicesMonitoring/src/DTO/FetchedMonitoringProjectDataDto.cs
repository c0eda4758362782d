/*
 * Carries a monitoring project's data as one object: read-only monitoring points, displacements,
 * tunnels with their stations, station-level and point-level thresholds, observations and project
 * settings. Each property only reads or writes its backing field, with no checks, so callers share
 * whatever collection they assign.
 */
using System.Collections.Generic;
using Brimeto.Vce.Data.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring.DTO
{
    public class FetchedMonitoringProjectDataDto
    {
        /// <summary>
        /// Every collection starts as an empty list, so a new instance returns empty sequences
        /// instead of null until a setter replaces them, though nothing stops a caller from setting
        /// null.
        /// </summary>
        private IEnumerable<ReadonlyMonitoringPointDto> _readonlyMonitoringPoints = new List<ReadonlyMonitoringPointDto>();
        private IEnumerable<MonitoringPointDisplacementDto> _displacements = new List<MonitoringPointDisplacementDto>();
        /// <summary>
        /// Tunnels is typed as List rather than IEnumerable, so callers can add to or index it in
        /// place.
        /// </summary>
        private List<TunnelWithStationsDto> _tunnels = new List<TunnelWithStationsDto>();
        private IEnumerable<StationPointThresholdsDto> _stationPointThresholds = new List<StationPointThresholdsDto>();
        private IEnumerable<MonitoringPointThresholdDto> _monitoringPointThresholds = new List<MonitoringPointThresholdDto>();
        private IEnumerable<MonitoringPointDto> _observations = new List<MonitoringPointDto>();
        /// <summary>
        /// Settings have no default and stay null until assigned.
        /// </summary>
        private MonitoringProjectSettingsDto _monitoringProjectSettings;

        public IEnumerable<ReadonlyMonitoringPointDto> ReadonlyMonitoringPoints
        {
            get => _readonlyMonitoringPoints;
            set => _readonlyMonitoringPoints = value;
        }

        public IEnumerable<MonitoringPointDisplacementDto> Displacements
        {
            get => _displacements;
            set => _displacements = value;
        }

        public List<TunnelWithStationsDto> Tunnels
        {
            get => _tunnels;
            set => _tunnels = value;
        }

        public IEnumerable<StationPointThresholdsDto> StationPointThresholds
        {
            get => _stationPointThresholds;
            set => _stationPointThresholds = value;
        }

        public IEnumerable<MonitoringPointThresholdDto> MonitoringPointThresholds
        {
            get => _monitoringPointThresholds;
            set => _monitoringPointThresholds = value;
        }

        public IEnumerable<MonitoringPointDto> Observations
        {
            get => _observations;
            set => _observations = value;
        }

        public MonitoringProjectSettingsDto MonitoringProjectSettings
        {
            get => _monitoringProjectSettings;
            set => _monitoringProjectSettings = value;
        }
    }
}
