/*
 * Computes monitoring-point displacements and local coordinates in a tunnel's frame, asks the
 * cloud client for convergence-point severity, formats stations and reacts to model edits. Point
 * coordinates, tunnel serial and station come from MonitoringHelper. The matrix for that serial
 * and station comes from TransformationMatrixManager, and it is applied before any subtraction or
 * return. The constructor subscribes to the static ModelEvents.EntityEdited, and only Dispose
 * unsubscribes, so each instance must be disposed to stop receiving edits. When a tunnel or an
 * alignment is edited, the affected tunnels are dropped from both helpers and their points'
 * graphics are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.TXL;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Tunneling.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Services.Tunneling.Monitoring
{
    [Guid("37AC8B79-62CB-4F2F-A254-BD2E5DEDF48B")]
    public class TunnelMonitoringService : ITunnelMonitoringService, IDisposable
    {
        private IProject _project;
        private TransformationMatrixManager _transformationMatrixManager;
        private MonitoringHelper _monitoringHelper;
        private IMonitoringCloudClient _monitoringCloudClient;

        private IMonitoringMapper _monitoringMapper;
        /// <summary>
        /// The helper and the matrix manager are built from the same project that OnEntityEdited
        /// looks entities up in, so cache invalidation and lookups refer to one model.
        /// </summary>
        public TunnelMonitoringService(IProject project, IMonitoringCloudClient monitoringCloudClient,
            IMonitoringMapper monitoringMapper)
        {
            _project = project;
            _monitoringCloudClient = monitoringCloudClient;
            _monitoringHelper = new MonitoringHelper(project);
            _transformationMatrixManager = new TransformationMatrixManager(project);
            RegisterEntityEvents();
            _monitoringMapper = monitoringMapper;
        }


        /// <summary>
        /// Creates a new exporter on each call and works on the project passed in, not on the one
        /// held by the service.
        /// </summary>
        public IEnumerable<ITxlFile> ExportTXLToBuffer(IProject project, IEnumerable<string> tunnelNames)
        {
            TxlTunnelExporter tunnelExporter = new TxlTunnelExporter();
            return tunnelExporter.ExportTXLToBuffer(project, tunnelNames);
        }

        public bool IsTunnelNameAlreadyExisting(IProject project, string tunnelName)
        {
            // Compares names case-insensitively by lowering both sides, and looks only at
            // corridors that report HasTunnels. A null tunnelName throws on ToLower.
            return project.GetMemberContainer(MandatoryContainers.Alignments).FindEntities<TunnelCorridor>().Where(t => t.HasTunnels)
                .SelectMany(t => t.GetOrCreateTunnelCollection.Tunnels)
                .Any(t => t.Name.ToLower().Equals(tunnelName.ToLower()));
        }

        /// <summary>
        /// Gets displacement from the last committed or registered baseline.
        /// </summary>
        public bool GetDisplacements(IMonitoringPoint monitoringPoint, out Vector3D displacements)
        {
            // Stays Vector3D.Invalid whenever any of the four lookups below fails, so callers must
            // check the return value.
            displacements = Vector3D.Invalid;
            if (!_monitoringHelper.GetCoordinates(monitoringPoint, out Point3D latestCoords))
            {
                return false;
            }

            if (!_monitoringHelper.GetLastEpochCoordinates(monitoringPoint, out Point3D lastEpochCoords))
            {
                return false;
            }

            if (!_monitoringHelper.GetTunnelSerialAndStation(monitoringPoint, out uint tunnelSerial, out double station))
            {
                return false;
            }

            if (!_transformationMatrixManager.GetMatrix(tunnelSerial, station, out Matrix4D matrix4D))
            {
                return false;
            }

            // Both points go through the same matrix, which is taken at the point's own station,
            // so their difference is in tunnel-local axes. For example, local (1.0, 2.0, 10.0)
            // minus (0.5, 2.0, 10.0) gives (0.5, 0, 0), which is an offset change only.
            latestCoords = matrix4D.TransformPoint(latestCoords);
            lastEpochCoords = matrix4D.TransformPoint(lastEpochCoords);
            displacements = latestCoords - lastEpochCoords;
            return true;
        }

        public uint GetCoonvergencePointMaxSeverity(ITunnelConvergenceMonitoringPoint convergencePoint)
        {
            // SingleOrDefault throws if the point has more than one threshold set, and the cast
            // throws if the set is not station-based. With no thresholds the result is null and
            // the method returns 0.
            StationPointThresholds thresholds =
                (StationPointThresholds)convergencePoint.MonitoringObjectPointThresholds.SingleOrDefault();
            // Single requires exactly one parent object, and that parent must already have a cloud
            // id. GetDisplacements runs last, so it is skipped when the cheaper checks fail.
            if (thresholds != null && convergencePoint.ParentObjects.Single().MonitoringCloudObjectId.HasValue &&
                GetDisplacements(convergencePoint, out var displacement))
            {
                // Local X is sent as Offset, Y as Vertical and Z as Station, matching the axis
                // order used by the transformation matrix.
                StationPointDisplacementDto pointDisplacementDto = new StationPointDisplacementDto()
                {
                    Offset = displacement.X,
                    Station = displacement.Z,
                    Vertical = displacement.Y,
                    MonitoringCloudPointId = convergencePoint.MonitoringCloudPointId.Value,
                    MonitoringCloudObjectId = convergencePoint.ParentObjects.Single().MonitoringCloudObjectId.Value
                };
                // The object id here is read from the thresholds' MonitoringObject, while the
                // displacement DTO takes it from the point's parent.
                StationPointThresholdsDto pointThresholdsDto = new StationPointThresholdsDto()
                {
                    MonitoringCloudObjectId = thresholds.MonitoringObject.MonitoringCloudObjectId.Value,
                    MonitoringCloudPointId = convergencePoint.MonitoringCloudPointId.Value,
                    Offset = _monitoringMapper.Map(thresholds.Offset),
                    Station = _monitoringMapper.Map(thresholds.Station),
                    Vertical = _monitoringMapper.Map(thresholds.Vertical),
                    PointId = convergencePoint.PointId,
                    StationPosition = ((IStationMonitoringObject)convergencePoint.ParentObjects.Single()).Position
                };
                // Only the highest severity across the evaluated components is returned.
                return _monitoringCloudClient.EvaluateStationSeverity(pointDisplacementDto, pointThresholdsDto).Max;
            }

            return 0;
        }

        public bool TransformToLocal(IMonitoringPoint monitoringPoint, out Point3D localCoordinate)
        {
            localCoordinate = Point3D.Undefined;
            if (!_monitoringHelper.GetCoordinates(monitoringPoint, out var globalCoordinate))
            {
                // Here, unlike GetDisplacements, a missing global coordinate throws rather than
                // returning false. A missing tunnel or matrix still returns false.
                throw new ArgumentException("Failed to retrieve global coordinates .");
            }

            if (!_monitoringHelper.GetTunnelSerialAndStation(monitoringPoint, out uint tunnelSerial, out double station))
            {
                return false;
            }

            if (!_transformationMatrixManager.GetMatrix(tunnelSerial, station, out Matrix4D matrix4D))
            {
                return false;
            }

            localCoordinate = matrix4D.TransformPoint(globalCoordinate);
            return true;
        }

        public string FormatStation(string tunnelName, double stationValue)
        {
            uint tunnelSerial = _monitoringHelper.GetTunnelSerialNumberFromName(tunnelName);
            // A serial of 0 means no tunnel has that name, so the code falls through to the plain
            // station format.
            if (tunnelSerial != 0)
            {
                if (_project.Concordance.Lookup(tunnelSerial) is Brimeto.Vce.Alignment.Tunnel.Tunnel
                    tunnel)
                {
                    // The cast yields null if the corridor's alignment is not a ProfileView, and
                    // the null is still passed to Format.
                    ProfileView horizontalAlignment =
                        _project.Concordance.Lookup(tunnel.Corridor.AlignmentSerialNumber) as ProfileView;
                    return _project.Units.Station.Format(stationValue, horizontalAlignment);
                }
            }

            return _project.Units.Station.Format(stationValue);
        }

        private void RegisterEntityEvents()
        {
            ModelEvents.EntityEdited += OnEntityEdited;
        }

        private void UnregisterEntityEvents()
        {
            ModelEvents.EntityEdited -= OnEntityEdited;
        }

        private void OnEntityEdited(object sender, EntityEventArgs e)
        {
            // The null-conditional guards against a null project. Serials that resolve to no
            // entity are ignored.
            ISnapIn editedItem = _project?.Concordance.Lookup(e.EntitySerialNumber);
            if (null == editedItem)
                return;

            // Other entity types leave this array empty, so both loops below do nothing.
            uint[] tunnelSerials = Array.Empty<uint>();
            switch (editedItem)
            {
                case Tunnel tunnel:
                    tunnelSerials = new[] { tunnel.SerialNumber };
                    break;
                case ProfileView horizontalAlignment:
                    // Only tunnels the matrix manager currently returns are matched, by the serial
                    // of the corridor's horizontal alignment.
                    tunnelSerials = _transformationMatrixManager.GetTunnels()
                        .Where(x => x.Corridor.AlignmentSerialNumber == horizontalAlignment.SerialNumber)
                        .Select(x => x.SerialNumber).ToArray();
                    break;
                case Brimeto.Vce.Alignment.VerticalAlignment verticalAlignment:
                    // Same match as above, but on the corridor's vertical alignment serial.
                    tunnelSerials = _transformationMatrixManager.GetTunnels()
                        .Where(x => x.Corridor.VerticalAlignmentSerialNumber == verticalAlignment.SerialNumber)
                        .Select(x => x.SerialNumber).ToArray();
                    break;
            }

            // Cached entries are removed before the refresh, so a refresh that reads tunnel data
            // does not get entries built from the pre-edit geometry.
            RemoveTunnelsFromMonitoringCaches(tunnelSerials);
            RefreshMonitoringPointsGraphics(tunnelSerials);
        }

        private void RemoveTunnelsFromMonitoringCaches(IEnumerable<uint> tunnelSerials)
        {
            foreach (var tunnelSerial in tunnelSerials)
            {
                // Both the matrix cache and the helper's tunnel data are dropped for each serial,
                // so later lookups rebuild them from the edited model.
                _transformationMatrixManager.RemoveTunnel(tunnelSerial);
                _monitoringHelper.RemoveTunnel(tunnelSerial);
            }
        }

        private void RefreshMonitoringPointsGraphics(IEnumerable<uint> tunnelSerials)
        {
            foreach (var tunnelSerial in tunnelSerials)
            {
                foreach (var monitoringPoints in _monitoringHelper.GetMonitoringPointsAssociatedWithTunnel(tunnelSerial))
                {
                    monitoringPoints.RefreshGraphics();
                }
            }
        }

        public void Dispose()
        {
            // Without this, the static event keeps a reference to the service and keeps calling
            // OnEntityEdited after the service is no longer used.
            UnregisterEntityEvents();
        }
    }
}
