/*
 * Declares the monitoring service contract, which covers several kinds of work. It sets up a
 * monitoring project and its epoch, and creates or deletes ordinary, PRV-epoch and convergence
 * points. It writes displacements and thresholds and then recalculates severities and
 * dependencies. It links points to tunnel and station objects, and saves fetched cloud data before
 * resetting sync state. Most members act within the IProject or IMonitoringProject passed to them.
 * Validation members return a bool and hand back a translated message through an out parameter, so
 * callers can check points or the project before creating points or synchronizing.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;
using Brimeto.Vce.Services.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring.Interfaces
{
    public interface IMonitoringService
    {
        ProjectInfo CreateBrimetoConnectMonitoringProject(string projectName);

        /// <summary>
        /// The epoch is nullable here, while SetMonitoringProjectEpochTimestamp requires a value;
        /// both take UTC times, going by the parameter names.
        /// </summary>
        IMonitoringProject SetMonitoringProject(IProject project, string brimetoConnectProjectId, string name,
            DateTime? monitoringEpochUtc);

        void SetMonitoringProjectEpochTimestamp(DateTime monitoringEpochUtc, IProject project);

        /// <summary>
        /// Takes the target points collection directly rather than an IProject, as
        /// CreateOrUpdateThresholds does, unlike CreateOrUpdateStationPointThresholds.
        /// </summary>
        void CreateOrUpdateDisplacements(IEnumerable<MonitoringPointDisplacementDto> displacements,
            IMonitoringPointsCollection monitoringPointsCollection);

        /// <summary>
        /// Method for creating instances of an IMonitoringPointBase object by a DTO object.Можно только на основе базового,
        /// т.к. ПРВ-эпоха не конвертируются в обычный тип
        /// </summary>
        /// <param name="pointsToCreate">Список точек для создания</param>
        /// <param name="tunnels">Список тоннелей</param>
        /// <param name="monitoringProject">Проект мониторинга</param>
        IEnumerable<IMonitoringPointBase> CreatePrvEpochMonitoringPoints(
            IEnumerable<ReadonlyMonitoringPointDto> pointsToCreate, List<TunnelWithStationsDto> tunnels,
            IMonitoringProject monitoringProject);

        /// <summary>
        /// Checks a point against a project, which callers can use before CreateMonitoringPoints.
        /// </summary>
        bool CanPointBeMonitored(IPoint point, IProject project);

        /// <summary>
        /// The convergence counterpart of CanPointBeMonitored, which callers can use before
        /// CreateConvergenceMonitoringPoint.
        /// </summary>
        bool CanCreateConvergencePoint(IPoint point, IProject project);

        IEnumerable<IMonitoringPoint> CreateMonitoringPoints(IEnumerable<IPoint> points,
            IMonitoringProject monitoringProject);

        IEnumerable<ITunnelConvergenceMonitoringPoint> CreateConvergenceMonitoringPoint(IEnumerable<IPoint> points,
            IMonitoringProject monitoringProject);

        /// <summary>
        /// Returns three separate defaults through out parameters, one each for offset, station and
        /// elevation.
        /// </summary>
        void GetConvergencePointDefaultThreshold(out MonitoringThresholdDto offset, out MonitoringThresholdDto station,
            out MonitoringThresholdDto elevation);

        /// <summary>
        /// Reads station thresholds for one convergence point, while
        /// CreateOrUpdateStationPointThresholds writes them for a whole project.
        /// </summary>
        IStationPointThresholds GetConvergencePointStationThreshold(ITunnelConvergenceMonitoringPointBase convPoint);

        void RecalculateSeverities(IMonitoringPoint point);

        /// <summary>
        /// Callers can use this check before any threshold change that leads to the recalculation
        /// methods below.
        /// </summary>
        bool CanThresholdBeUpdated(IMonitoringPoint monitoringPoint);

        /// <summary>
        /// Uses the point and project only, whereas the station variant below is also given the
        /// IStationPointThresholds to apply.
        /// </summary>
        void RecalculateDependenciesAfterChangeThreshold(IMonitoringPoint monitoringPoint, IProject project);

        void RecalculateDependenciesAfterChangeStationThreshold(IMonitoringPoint monitoringPoint,
            IStationPointThresholds threshold, IProject project);

        void CreateOrUpdateThresholds(IEnumerable<MonitoringPointThresholdDto> thresholds,
            IMonitoringPointsCollection monitoringPointsCollection);

        void CreateOrUpdateStationPointThresholds(IEnumerable<StationPointThresholdsDto> thresholds, IProject project);

        /// <summary>
        /// Points and objects are addressed by uint serial numbers within the given monitoring
        /// project.
        /// </summary>
        void LinkMonitoringPointsToObject(uint objectSerial, IEnumerable<uint> pointSerialsToUnlink,
            IMonitoringProject monitoringProject);

        void UnlinkMonitoringPointsFromObject(uint objectSerial, IEnumerable<uint> pointSerialsToUnlink,
            IMonitoringProject monitoringProject);

        /// <summary>
        /// The cloud object id defaults to null, so an object can be created without one.
        /// </summary>
        ITunnelMonitoringObject CreateTunnelMonitoringObject(string name, IMonitoringProject monitoringProject,
            long? monitoringCloudObjectId = null);

        /// <summary>
        /// A station is placed by a double position under a parent tunnel object given by serial
        /// number, with its linked points passed in at creation.
        /// </summary>
        IMonitoringObject CreateTunnelStationMonitoringObject(double position,
            uint parentTunnelMonitoringObjectSerialNumber, IEnumerable<IMonitoringPointBase> linkedPoints,
            IMonitoringProject monitoringProject, long? monitoringCloudObjectId = null);

        void RemoveTunnelStations(IEnumerable<uint> stationSerialNumbers, uint parentTunnelMonitoringObjectSerialNumber,
            IMonitoringProject monitoringProject);

        /// <summary>
        /// Two flags shape the deletion: one limits it to the current epoch, the other controls
        /// whether sync status is updated.
        /// </summary>
        void DeleteMonitoringPoints(IEnumerable<IMonitoringPointBase> pointsToDelete, IProject project,
            bool deleteOnlyCurrentEpoch, bool updateSyncStatus);

        /// <summary>
        /// Takes the same fetched-data DTO as CreateOrUpdateVectorSettings.
        /// </summary>
        void SaveFetchedCloudData(FetchedMonitoringProjectDataDto dataToSave, IProject project);

        void ResetDataAfterSync(IProject project);

        bool ValidatePointsBeforeMonitoring(IEnumerable<IPoint> pointsListToValidate,
            out string translatedErrorMessage);

        bool ValidateMonitoringProjectBeforeSynchronization(IProject project, out string translatedErrorMessage);

        /// <summary>
        /// Checks the count limit against the points about to be created, not only those already in
        /// the project.
        /// </summary>
        bool ValidateMaximumNumberOfTheMonitoringPoints(IProject project, IEnumerable<IPoint> pointsToCreate,
            out string translatedErrorMessage);

        void CreateOrUpdateVectorSettings(FetchedMonitoringProjectDataDto dataToSave, IProject project);
    }
}
