using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Tunneling.Monitoring;
using Brimeto.Vce.License;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Services.Tunneling.Monitoring
{
    /// <summary>
    /// Contains methods to easy working with monitoring from Tunnel Extension
    /// </summary>
    [Guid("97A7FE8E-10FD-4FCC-85C8-B139A5437BF4")]
    public class TunnelMonitoringHelper : ITunnelMonitoringHelper, IDisposable
    {
        #region Private Properties

        private IProject _project;
        private IMonitoringService _monitoringService;
        private IMonitoringCloudSynchronizationService _monitoringCloudSynchronizationService;
        private IMonitoringProjectService _monitoringProjectService;
        private IMonitoringObjectsCollectionService _monitoringObjectsCollectionService;
        private IMonitoringPointsCollectionService _monitoringPointsCollectionService;

        #endregion
        #region Events

        /// <summary>
        /// Called when a MonitoringObject is added.
        /// </summary>
        public event EventHandler<TunnelStationMonitoringObjectEventArgs> OnTunnelStationMonitoringObjectAdded;

        /// <summary>
        /// Called when a MonitoringObject is edited.
        /// </summary>
        public event EventHandler<TunnelStationMonitoringObjectEventArgs> OnTunnelStationMonitoringObjectEdited;

        /// <summary>
        /// Called when a MonitoringObject is deleting.
        /// </summary>
        public event EventHandler<TunnelStationMonitoringObjectEventArgs> OnTunnelStationMonitoringObjectDeleting;

        /// <summary>
        /// Called when a MonitoringPoint is edited.
        /// </summary>
        public event EventHandler<TunnelConvergenceMonitoringPointEventArgs> OnTunnelMonitoringPointEdited;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor to create a instance of <see cref="TunnelMonitoringHelper"/>.
        /// </summary>
        /// <param name="project">Selected project.</param>
        public TunnelMonitoringHelper(IProject project)
        {
            setProject(project);

            ModelEvents.EntityAdded += modelEvents_EntityAdded;
            ModelEvents.EntityEdited += modelEvents_EntityEdited;
            ModelEvents.EntityDeleting += modelEvents_EntityDeleting;
        }

        /// <summary>
        /// Unsubscribes from the model events.
        /// </summary>
        public void Dispose()
        {
            ModelEvents.EntityAdded -= modelEvents_EntityAdded;
            ModelEvents.EntityEdited -= modelEvents_EntityEdited;
            ModelEvents.EntityDeleting -= modelEvents_EntityDeleting;
        }

        private void setProject(IProject project)
        {
            _project = project;

            _monitoringService = _project?.ResolveService<IMonitoringService>();
            _monitoringCloudSynchronizationService = _project?.ResolveService<IMonitoringCloudSynchronizationService>();
            _monitoringProjectService = _project?.ResolveService<IMonitoringProjectService>();
            _monitoringObjectsCollectionService = _project?.ResolveService<IMonitoringObjectsCollectionService>();
            _monitoringPointsCollectionService = _project?.ResolveService<IMonitoringPointsCollectionService>();
        }

        private void modelEvents_EntityAdded(object sender, EntityEventArgs e)
        {
            if (OnTunnelStationMonitoringObjectAdded == null)
            {
                return;
            }

            var monitoringObject = _project?.Concordance.Lookup(e.EntitySerialNumber) as IStationMonitoringObject;
            if (monitoringObject == null)
            {
                return;
            }

            var parentTunnelObject = monitoringObject.ParentMonitoringObjects.FirstOrDefault() as ITunnelMonitoringObject;
            if (parentTunnelObject == null)
            {
                return;
            }

            OnTunnelStationMonitoringObjectAdded(sender,
                new TunnelStationMonitoringObjectEventArgs(e.Project, e.EntitySerialNumber, parentTunnelObject, monitoringObject));
        }

        private void modelEvents_EntityEdited(object sender, EntityEventArgs e)
        {
            if (OnTunnelStationMonitoringObjectEdited == null && OnTunnelMonitoringPointEdited == null)
            {
                return;
            }

            var editObject = _project?.Concordance.Lookup(e.EntitySerialNumber);

            if (OnTunnelStationMonitoringObjectEdited != null)
            {
                var monitoringObject = editObject as IStationMonitoringObject;
                if (monitoringObject != null)
                {
                    var parentTunnelObject =
                        monitoringObject.ParentMonitoringObjects.FirstOrDefault() as ITunnelMonitoringObject;
                    if (parentTunnelObject == null)
                    {
                        return;
                    }

                    OnTunnelStationMonitoringObjectEdited(sender,
                        new TunnelStationMonitoringObjectEventArgs(e.Project, e.EntitySerialNumber, parentTunnelObject,
                            monitoringObject));
                }
            }

            if (OnTunnelMonitoringPointEdited != null)
            {
                var monitoringObject = editObject as ITunnelConvergenceMonitoringPoint;
                if (monitoringObject != null)
                {
                    OnTunnelMonitoringPointEdited(sender,
                        new TunnelConvergenceMonitoringPointEventArgs(e.Project, e.EntitySerialNumber, monitoringObject));
                    return;
                }

                var thresholds = editObject as IStationPointThresholds;
                if (thresholds != null)
                {
                    var monitoringPoint = thresholds.MonitoringPoint as ITunnelConvergenceMonitoringPoint;
                    if (monitoringPoint != null)
                    {
                        OnTunnelMonitoringPointEdited(sender,
                            new TunnelConvergenceMonitoringPointEventArgs(e.Project, monitoringPoint.SerialNumber, monitoringPoint));
                    }
                }
            }
        }

        private void modelEvents_EntityDeleting(object sender, EntityEventArgs e)
        {
            if (OnTunnelStationMonitoringObjectDeleting == null)
            {
                return;
            }

            var monitoringObject = _project?.Concordance.Lookup(e.EntitySerialNumber) as IStationMonitoringObject;
            if (monitoringObject == null)
            {
                return;
            }

            var parentTunnelObject = monitoringObject.ParentMonitoringObjects.FirstOrDefault() as ITunnelMonitoringObject;
            if (parentTunnelObject == null)
            {
                return;
            }

            OnTunnelStationMonitoringObjectDeleting(sender,
                new TunnelStationMonitoringObjectEventArgs(e.Project, e.EntitySerialNumber, parentTunnelObject, monitoringObject));
        }
        #endregion

        /// <summary>
        /// Compares two double values and returns true if the values are almost equal.
        /// </summary>
        /// <param name="a">The first double of the pair of doubles to compare.</param>
        /// <param name="b">The second double of the pair of doubles to compare.</param>
        /// <returns> A bool value indicating whether the difference between the two doubles is less than the comparison tolerance.</returns>
        private static bool IsAlmostEqual(double a, double b) => Math.Abs(a - b) < ResourceData.GetDouble(1);

        /// <summary>
        /// Checks if Monitoring services are licensed for the server.
        /// </summary>
        /// <returns>True if the license is valid, false if no license is available or no connection to license server.</returns>
        public bool IsMonitoringLicensed() => Server.TheServer.CanUseFeature(Feature.Monitoring);

        /// <summary>
        /// Check if there is any brimeto connect monitoring project assigned.
        /// </summary>
        /// <returns>True if there is any monitoring project. False if no monitoring project assigned.</returns>
        public bool IsMonitoringProjectAssigned()
        {
            var monProj = _monitoringProjectService.FindMonitoringProject(_project);
            return !string.IsNullOrEmpty(monProj?.BrimetoConnectProjectId);
        }

        /// <summary>
        /// Gets a TunnelMonitoringObject for a particular tunnel
        /// If no TunnelMonitoringObject exists, it will return null.
        /// </summary>
        /// <param name="tunnelName">Tunnel Name</param>
        /// <returns>TunnelMonitoringObject object</returns>
        public ITunnelMonitoringObject GetTunnelMonitoringObject(string tunnelName)
        {
            var monitoringObjects = _monitoringObjectsCollectionService.Find(_project);
            if (monitoringObjects == null)
            {
                return null;
            }

            var monitoringObj =
                monitoringObjects.Members.FirstOrDefault(a => a is ITunnelMonitoringObject monObj && monObj.Name == tunnelName)
                as ITunnelMonitoringObject;
            return monitoringObj;
        }

        /// <summary>
        /// Gets a TunnelMonitoringObject for a particular tunnel, creates one if it is not created.
        /// </summary>
        /// <param name="tunnelName">Tunnel Name</param>
        /// <returns>TunnelMonitoringObject object</returns>
        public ITunnelMonitoringObject GetOrCreateTunnelMonitoringObject(string tunnelName)
        {
            var monitoringObj = GetTunnelMonitoringObject(tunnelName);

            if (monitoringObj == null)
            {
                var monitoringProj = _monitoringProjectService.FindMonitoringProject(_project);
                if (monitoringProj != null)
                {
                    monitoringObj = _monitoringService.CreateTunnelMonitoringObject(tunnelName, monitoringProj, null);
                }
            }

            return monitoringObj;
        }

        /// <summary>
        /// Gets station monitoring objects of a particular tunnel
        /// </summary>
        /// <param name="tunnelObject">Tunnel Monitoring Object.</param>
        /// <returns>station monitoring objects</returns>
        public IEnumerable<IStationMonitoringObject> GetTunnelStationMonitoringObjects(ITunnelMonitoringObject tunnelObject)
        {
            var monitoringObjects = tunnelObject.ChildrenObjects
                .Where(x => x is IStationMonitoringObject)
                .Cast<IStationMonitoringObject>()
                .OrderBy(x => x.Position)
                .ToList();

            return monitoringObjects;
        }

        /// <summary>
        /// Gets a Station Monitoring Object. Returns null if it is not created.
        /// </summary>
        /// <param name="tunnelObject">Tunnel Monitoring Object.</param>
        /// <param name="station">Station position.</param>
        /// <returns>StationMonitoringObject object</returns>
        public IStationMonitoringObject GetTunnelStationMonitoringObject(ITunnelMonitoringObject tunnelObject, double station)
        {
            return tunnelObject.ChildrenObjects.FirstOrDefault(
                a => a is IStationMonitoringObject stationMonObj && IsAlmostEqual(stationMonObj.Position, station))
                as IStationMonitoringObject;
        }

        /// <summary>
        /// Gets a Station Monitoring Object, creates one if it is not created.
        /// </summary>
        /// <param name="tunnelObject">Tunnel Monitoring Object.</param>
        /// <param name="station">Station position.</param>
        /// <returns>StationMonitoringObject object</returns>
        public IStationMonitoringObject GetOrCreateTunnelStationMonitoringObject(ITunnelMonitoringObject tunnelObject, double station)
        {
            var stationObj = GetTunnelStationMonitoringObject(tunnelObject, station);

            if (stationObj == null)
            {
                IMonitoringProject monProject = _monitoringProjectService.FindMonitoringProject(_project);
                if (monProject != null)
                {
                    stationObj = _monitoringService.CreateTunnelStationMonitoringObject(station, tunnelObject.SerialNumber,
                        new ITunnelConvergenceMonitoringPoint[] { }, monProject, null) as IStationMonitoringObject;
                }
            }

            return stationObj;
        }

        /// <summary>
        /// Delete the selected Station Monitoring Objects.
        /// </summary>
        /// <param name="tunnelStationObjects">Monitoring Objects to be deleted.</param>
        public void DeleteTunnelStationMonitoringObjects(IEnumerable<IStationMonitoringObject> tunnelStationObjects)
        {
            var monitoringProject = _monitoringProjectService.FindMonitoringProject(_project);
            if (monitoringProject == null)
            {
                throw new InvalidOperationException(StronglyTypedStringTable.EditMonitoringService_Monitoring_Project_null);
            }

            if (tunnelStationObjects.Any() == false)
            {
                return;
            }

            // Group by parent objects and remove by parent.
            foreach (var manyStationObjects in tunnelStationObjects.GroupBy(x => x.ParentMonitoringObjects.FirstOrDefault()))
            {
                var parentObject = manyStationObjects.Key;
                _monitoringService.RemoveTunnelStations(manyStationObjects.Select(x => x.SerialNumber), parentObject.SerialNumber,
                    monitoringProject);
            }
        }

        /// <summary>
        /// Gets tunnel monitoring points of a particular station
        /// </summary>
        /// <param name="tunnelStationObject">Station Monitoring Object.</param>
        /// <returns>TunnelConvergenceMonitoringPoints</returns>
        public IEnumerable<ITunnelConvergenceMonitoringPoint> GetTunnelMonitoringPoints(IStationMonitoringObject tunnelStationObject)
        {
            var listMonPoints = tunnelStationObject.MonitoringPointsSerials.Select(GetTunnelConvergenceMonitoringPoint)
                .Where(x => x != null)
                .ToList();

            return listMonPoints;
        }

        /// <summary>
        /// Gets tunnel monitoring points of a particular station
        /// </summary>
        /// <param name="tunnelStationObject">Station Monitoring Object.</param>
        /// <returns>Collection of Monitoring Points</returns>
        public IEnumerable<IMonitoringPointBase> GetMonitoringPoints(IStationMonitoringObject tunnelStationObject)
        {
            var listMonPoints = tunnelStationObject.MonitoringPointsSerials.Select(GetMonitoringPoint).Where(x => x != null).ToList();

            return listMonPoints;
        }

        /// <summary>
        /// Updates an existing station monitoring points, to the selected one.
        /// </summary>
        /// <param name="tunnelStationObject">Station Monitoring Object.</param>
        /// <param name="monitoringPoints">Tunnel Monitoring Points to be updated.</param>
        public void UpdateTunnelStationMonitoringPoints(IStationMonitoringObject tunnelStationObject, IEnumerable<ITunnelConvergenceMonitoringPoint> monitoringPoints)
        {
            var monitoringProject = _monitoringProjectService.FindMonitoringProject(_project);
            if (monitoringProject == null)
            {
                throw new InvalidOperationException(StronglyTypedStringTable.EditMonitoringService_Monitoring_Project_null);
            }

            var currentExistedPoints = tunnelStationObject.MonitoringPointsSerials.Where(x => _project.Concordance.Lookup(x) is IMonitoringPoint).Where(x => monitoringPoints.All(monPoint => x != monPoint.SerialNumber));
            if (currentExistedPoints.Any())
            {
                // removing unselected station monitoring points
                _monitoringService.UnlinkMonitoringPointsFromObject(tunnelStationObject.SerialNumber, currentExistedPoints, monitoringProject);
            }

            // linking only the points that are not linked yet
            var monitoringPointsSerials = monitoringPoints.Where(x => tunnelStationObject.MonitoringPointsSerials.All(serial => x.SerialNumber != serial)).Select(x => x.SerialNumber);
            if (monitoringPointsSerials.Any())
            {
                _monitoringService.LinkMonitoringPointsToObject(tunnelStationObject.SerialNumber, monitoringPointsSerials, monitoringProject);
            }
        }

        /// <summary>
        /// Replaces the existing station monitoring points, to the selected one, including adding new points if required.
        /// </summary>
        /// <param name="tunnelStationObject">Station Monitoring Object.</param>
        /// <param name="monitoringPoints">Tunnel Monitoring Points to be added.</param>
        /// <remarks> Monitoring points can be either <see cref="ITunnelConvergenceMonitoringPoint"/> or <see cref="ITunnelObservationGroup"/>
        /// <see cref="ITunnelConvergenceMonitoringPoint"/> must not be new points, and must exist in the Project. Otherwise
        /// you will need to create them first.
        /// For creating an <see cref="ITunnelObservationGroup"/>, please see <see cref="TunnelObservationGroup"/></remarks>
        public void ReplaceTunnelStationMonitoringPoints(IStationMonitoringObject tunnelStationObject,
            IEnumerable<ITunnelConvergenceMonitoringPointBase> monitoringPoints)
        {
            var monitoringProject = _monitoringProjectService.FindMonitoringProject(_project);
            if (monitoringProject == null)
            {
                throw new InvalidOperationException(StronglyTypedStringTable.EditMonitoringService_Monitoring_Project_null);
            }

            var currentExistedPoints = tunnelStationObject.MonitoringPointsSerials.Where(x => _project.Concordance.Lookup(x) is IMonitoringPointBase).Where(x => monitoringPoints.All(monPoint => x != monPoint.SerialNumber));
            if (currentExistedPoints.Any())
            {
                // removing unselected station monitoring points
                _monitoringService.UnlinkMonitoringPointsFromObject(tunnelStationObject.SerialNumber, currentExistedPoints, monitoringProject);
            }

            // linking only the points that are not linked yet
            var monitoringPointsSerials = monitoringPoints.Where(x => tunnelStationObject.MonitoringPointsSerials.All(serial => x.SerialNumber != serial)).Select(x => x.SerialNumber);
            if (monitoringPointsSerials.Any())
            {
                _monitoringService.LinkMonitoringPointsToObject(tunnelStationObject.SerialNumber, monitoringPointsSerials, monitoringProject);
            }
        }

        /// <summary>
        /// Gets tunnel monitoring points with the given pointID
        /// </summary>
        /// <param name="pointID">Name of the point.</param>
        /// <returns>TunnelConvergenceMonitoringPoint</returns>
        public ITunnelConvergenceMonitoringPointBase GetTunnelMonitoringPointBase(string pointID)
        {
            var monitoringPointsCollection = _monitoringPointsCollectionService.FindOrCreate(_project);
            if (monitoringPointsCollection == null)
            {
                return null;
            }

            return monitoringPointsCollection.MonitoringPoints.FirstOrDefault(x => string.Equals(pointID, x.PointId, StringComparison.Ordinal)) as ITunnelConvergenceMonitoringPoint;
        }

        /// <summary>
        /// Get, by serial number, all of the associated tunnel convergence monitoring points given.
        /// </summary>
        /// <param name="pointSerials">point serials</param>
        public IEnumerable<ITunnelConvergenceMonitoringPoint> GetMonitoringPoints(IEnumerable<uint> pointSerials)
        {
            ITunnelConvergenceMonitoringPoint monitoringPoint;

            var monitoringPointsCollection = _monitoringPointsCollectionService.FindOrCreate(_project);
            if (monitoringPointsCollection == null)
            {
                return new ITunnelConvergenceMonitoringPoint[] { };
            }

            var monPoints = new List<ITunnelConvergenceMonitoringPoint>();

            foreach (var pointSerial in pointSerials)
            {
                monitoringPoint = (ITunnelConvergenceMonitoringPoint)monitoringPointsCollection
                    .MonitoringPoints.FirstOrDefault(x => pointSerial == x.ParentPointSerialNumber);
                if (monitoringPoint != null)
                {
                    monPoints.Add(monitoringPoint);
                }
            }

            return monPoints;
        }

        /// <summary>
        /// Get, by serial number, all of the associated tunnel convergence monitoring points given in the Input. Creates new points
        /// for every inputted serials, where points don't exist.
        /// </summary>
        /// <param name="tunnelStationObject">Station object of the station that point in listed at</param>
        /// <param name="pointSerials">point serials</param>
        /// <returns>Tunnel Convergence Monitoring Points</returns>
        public IEnumerable<ITunnelConvergenceMonitoringPoint> GetOrCreateMonitoringPoints(IStationMonitoringObject tunnelStationObject, IEnumerable<uint> pointSerials)
        {
            ITunnelConvergenceMonitoringPoint monitoringPoint;

            var monitoringProject = _monitoringProjectService.FindMonitoringProject(_project);
            if (monitoringProject == null)
            {
                throw new InvalidOperationException(StronglyTypedStringTable.EditMonitoringService_Monitoring_Project_null);
            }

            var monitoringPointsCollection = _monitoringPointsCollectionService.FindOrCreate(_project);
            if (monitoringPointsCollection == null)
            {
                return new ITunnelConvergenceMonitoringPoint[] { };
            }

            var monPoints = new List<ITunnelConvergenceMonitoringPoint>();
            var notFoundSerials = new List<uint>();

            // Get all monitoring points
            foreach (var pointSerial in pointSerials)
            {
                monitoringPoint = monitoringPointsCollection
                    .MonitoringPoints.OfType<ITunnelConvergenceMonitoringPoint>().FirstOrDefault(x => pointSerial == x.ParentPointSerialNumber);
                if (monitoringPoint != null)
                {
                    monPoints.Add(monitoringPoint);
                }
                else
                {
                    notFoundSerials.Add(pointSerial);
                }
            }

            // add new monitoring points that not found in MonitoringPointCollection
            var foundPoints = notFoundSerials.Select(GetSnapIn).Where(s => CanCreateConvergencePoint(s)).ToList();
            if (foundPoints.Any() == false)
            {
                return monPoints;
            }

            var setDefaultThreshold = _monitoringService.CreateConvergenceMonitoringPoint(foundPoints.Select(s => s as IPoint).ToList(), monitoringProject);

            _monitoringService.GetConvergencePointDefaultThreshold(out var offsetThreshold, out var verticalThreshold, out var stationThreshold);

            foreach (var monPoint in setDefaultThreshold)
            {
                if (_monitoringService.GetConvergencePointStationThreshold(monPoint) != null)
                {
                    continue;
                }

                CreateOrUpdateStationMonitoringPointThresholds(tunnelStationObject, monPoint, offsetThreshold, stationThreshold, verticalThreshold);
            }

            return monPoints.Concat(setDefaultThreshold).ToList();
        }

        /// <summary>
        /// Creates a new monitoring point thresholds
        /// </summary>
        /// <param name="tunnelStationObject">Station Monitoring Object.</param>
        /// <param name="monitoringPoint">monitoring point to be linked to the thresholds</param>
        /// <param name="offset">offset threshold</param>
        /// <param name="vertical">vertical threshold</param>
        /// <param name="station">station threshold</param>
        public void CreateOrUpdateStationMonitoringPointThresholds(IStationMonitoringObject tunnelStationObject, IMonitoringPoint monitoringPoint, IMonitoringThresholdDto offset, 
            IMonitoringThresholdDto vertical, IMonitoringThresholdDto station)
        {
            var thresholdDto = new StationPointThresholdsDto
            {
                Offset = offset as MonitoringThresholdDto,
                Station = station as MonitoringThresholdDto,
                Vertical = vertical as MonitoringThresholdDto,
                PointId = monitoringPoint.PointId,
                StationPosition = tunnelStationObject.Position
            };
            _monitoringService.CreateOrUpdateStationPointThresholds(new[] { thresholdDto }, _project);
        }

        /// <summary>
        /// Creates a new monitoring point thresholds
        /// </summary>
        /// <param name="monitoringPoint">monitoring point to be linked to the thresholds</param>
        /// <param name="offset">offset threshold</param>
        /// <param name="vertical">vertical threshold</param>
        /// <param name="station">station threshold</param>
        public void CreateOrUpdateStationMonitoringPointThresholds(IMonitoringPoint monitoringPoint, TunnelMonitoringThreshold offset,
            TunnelMonitoringThreshold vertical, TunnelMonitoringThreshold station)
        {
            void setYellowAndRedValues(MonitoringThresholdDto a, TunnelMonitoringThreshold b)
            {
                a.Yellow = b.Warning;
                a.Red = b.Alarm;
            }

            _monitoringService.GetConvergencePointDefaultThreshold(out var offsetThreshold, out var stationThreshold, out var verticalThreshold);
            setYellowAndRedValues(stationThreshold, station);
            setYellowAndRedValues(offsetThreshold, offset);
            setYellowAndRedValues(verticalThreshold, vertical);
            var monitoringObject = GetStationMonitoringObject(monitoringPoint);
            if (monitoringObject == null)
            {
                return;
            }
            CreateOrUpdateStationMonitoringPointThresholds(monitoringObject, monitoringPoint, offsetThreshold, verticalThreshold, stationThreshold);
        }

        /// <summary>
        /// Get station point threshold of a particular monitoring point
        /// </summary>
        /// <param name="monitoringPoint">Monitoring Point.</param>
        /// <param name="offset">offset threshold</param>
        /// <param name="vertical">vertical threshold</param>
        /// <param name="station">station threshold</param>
        public void GetStationMonitoringPointThresholds(ITunnelConvergenceMonitoringPointBase monitoringPoint, out IMonitoringThreshold offset, out IMonitoringThreshold vertical, out IMonitoringThreshold station)
        {
            var thresholds = monitoringPoint != null ? _monitoringService.GetConvergencePointStationThreshold(monitoringPoint) : null;
            offset = thresholds != null ? thresholds.Offset : null;
            vertical = thresholds != null ? thresholds.Vertical : null;
            station = thresholds != null ? thresholds.Station : null;
        }

        /// <summary>
        /// Get all monitoring point epoch observations.
        /// </summary>
        /// <param name="specifyPeriod">Define whether the <paramref name="startPeriod"/> and <paramref name="endPeriod"/> will be used as filter</param>
        /// <param name="startPeriod">Period start point, in UTC timezone. </param>
        /// <param name="endPeriod">Period end point, in UTC timezone.</param>
        /// <param name="cancellationToken">Cancellation token, used to send a cancel request.</param>
        /// <param name="callbackProcess"> Progress callback action, where it's invoked on auto retry event.
        /// Action arg1 = retry count, arg2 = message.</param>
        /// <returns>MonitoringEpoch</returns>
        public async Task<IEnumerable<TunnelMonitoringEpochPoint>> GetAllMonitoringPointObservationsAsync(bool specifyPeriod, DateTime startPeriod, DateTime endPeriod,
            CancellationToken cancellationToken, Action<int, string> callbackProcess)
        {
            if (IsMonitoringProjectAssigned() == false)
            {
                throw new InvalidOperationException(StronglyTypedStringTable.ProjectAndMonitoring_NotLinked_to_BrimetoConnect);
            }

            IEnumerable<MonitoringPointDto> monPointObservations;
            try
            {
                monPointObservations = await _monitoringCloudSynchronizationService.GetAllPointObservations(
                    specifyPeriod ? startPeriod : (DateTime?) null,
                    specifyPeriod ? endPeriod : (DateTime?) null,
                    _monitoringProjectService.FindMonitoringProject(_project).BrimetoConnectProjectId,
                    cancellationToken,
                    callbackProcess);
            }
            catch (ApiCallException apiEx)
            {
                switch (apiEx.StatusCode)
                {
                    case System.Net.HttpStatusCode.Forbidden:
                    case System.Net.HttpStatusCode.Unauthorized:
                        throw new TunnelMonitoringException(StronglyTypedStringTable.CallMonitoringFeature_Error_NotAuthorized,
                            apiEx);

                    case System.Net.HttpStatusCode.RequestTimeout:
                        throw new TunnelMonitoringException(StronglyTypedStringTable.CallMonitoringFeature_Error_Timeout, apiEx);

                    default:
                        throw new TunnelMonitoringException(StronglyTypedStringTable.CallMonitoringFeature_Error_UndefinedError, apiEx);
                }
            }
            catch (HttpRequestException httpRequestException)
            {
                throw new TunnelMonitoringException(StronglyTypedStringTable.CallMonitoringFeature_Error_NoInternet, httpRequestException);
            }
            catch (Exception exception)
            {
                if (exception.InnerException is HttpRequestException)
                {
                    throw new TunnelMonitoringException(StronglyTypedStringTable.CallMonitoringFeature_Error_NoInternet, exception);
                }
                throw new TunnelMonitoringException(StronglyTypedStringTable.CallMonitoringFeature_Error_UndefinedError, exception);
            }

            var monPointEpochs = new List<TunnelMonitoringEpochPoint>();

            foreach (var monPoint in monPointObservations)
            {
                if (monPoint.Easting == null || monPoint.Northing == null || monPoint.Elevation == null)
                {
                    continue;
                }

                if (double.IsNaN(monPoint.Easting.Value) || double.IsNaN(monPoint.Northing.Value) || double.IsNaN(monPoint.Elevation.Value))
                {
                    continue;
                }

                var xyz = new Point3D(monPoint.Easting.Value, monPoint.Northing.Value, monPoint.Elevation.Value);

                monPointEpochs.Add(new TunnelMonitoringEpochPoint(monPoint.PointId, monPoint.TimestampUtc, xyz));
            }

            return monPointEpochs;
        }
        #region Private Methods

        private ITunnelConvergenceMonitoringPoint GetTunnelConvergenceMonitoringPoint(uint serialNumber)
        {
            return _project.Concordance.Lookup(serialNumber) as ITunnelConvergenceMonitoringPoint;
        }

        private IMonitoringPointBase GetMonitoringPoint(uint serialNumber)
        {
            return _project.Concordance.Lookup(serialNumber) as IMonitoringPointBase;
        }

        private ISnapIn GetSnapIn(uint serialNumber)
        {
            return _project.Concordance.Lookup(serialNumber);
        }

        private bool CanCreateConvergencePoint(ISnapIn snapInObject)
        {
            return _monitoringService.CanCreateConvergencePoint(snapInObject as IPoint, _project);
        }

        private IStationMonitoringObject GetStationMonitoringObject(IMonitoringPoint monPoint)
        {
            var monObjCollection = _monitoringObjectsCollectionService.Find(_project);
            if (monObjCollection == null)
            {
                return null;
            }

            return monObjCollection.Members.OfType<ITunnelMonitoringObject>().SelectMany(x => x.ChildrenObjects).OfType<IStationMonitoringObject>()
                .SingleOrDefault(a => a.MonitoringPointsSerials.Any(p => p == monPoint.SerialNumber));
        }

        #endregion
    }
}
