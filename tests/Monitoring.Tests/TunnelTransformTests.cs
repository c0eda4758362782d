using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Services.Tunneling.Monitoring;
using Xunit;

namespace Monitoring.Tests
{
    /// <summary>
    /// Tests for TunnelMonitoringService.TransformToLocal, which gives a monitoring point's
    /// position relative to its tunnel station.
    /// </summary>
    public class TunnelTransformTests
    {
        // A tunnel along a straight alignment heading north from (1000, 2000) at elevation 50, no vertical alignment.
        private static (Project project, MonitoringPoint point) TunnelWithPoint(string stationTunnelName, Point3D position, double station)
        {
            var project = new Project();
            var alignments = project.GetMemberContainer(MandatoryContainers.Alignments);
            var horizontal = alignments.Add<HorizontalAlignment>();
            // The two vertices 100 m apart give a straight alignment heading north.
            horizontal.PolySeg = new PolySeg(new[] { new Point3D(1000, 2000, 50), new Point3D(1000, 2100, 50) });
            var profile = alignments.Add<ProfileView>();
            profile.HorizontalAlignment = horizontal;
            var corridor = alignments.Add<TunnelCorridor>();
            corridor.AlignmentSerialNumber = profile.SerialNumber;
            var tunnel = alignments.Add<Tunnel>();
            tunnel.Name = "T1";
            tunnel.Corridor = corridor;
            // The tunnel is tied to the corridor in both directions: through its Corridor property
            // and through the corridor's tunnel collection.
            corridor.GetOrCreateTunnelCollection.Tunnels.Add(tunnel);

            var world = project.GetMemberContainer(MandatoryContainers.WorldView);
            var surveyPoint = world.Add<Brimeto.Vce.Coordinates.Point>();
            surveyPoint.Position = position;
            var point = world.Add<MonitoringPoint>();
            // The monitoring point takes its position from this parent survey point.
            point.ParentPointSerialNumber = surveyPoint.SerialNumber;

            var tunnelObject = world.Add<TunnelMonitoringObject>();
            // The station finds its tunnel by this name. The second test passes "T 1", which
            // differs from "T1" only by a space, and gets no transform.
            tunnelObject.Name = stationTunnelName;
            var stationObject = world.Add<StationMonitoringObject>();
            stationObject.Position = station;
            // The station hangs under the tunnel object and holds the monitoring point. This is
            // the chain TransformToLocal follows.
            stationObject.AddParentObjects(new[] { tunnelObject.SerialNumber });
            stationObject.AddMonitoringPoints(new[] { point.SerialNumber });
            return (project, point);
        }

        [Fact]
        public void PointIsExpressedAsOffsetHeightAndDistanceAlongFromItsStation()
        {
            // 2 m east of the alignment (right of travel), 3 m above it, 1.5 m past station 50.
            var (project, point) = TunnelWithPoint("T1", new Point3D(1002, 2051.5, 53), 50);
            var service = new TunnelMonitoringService(project, null, null);

            // Worked example: offset X = 1002 − 1000 = 2, height Y = 53 − 50 = 3, along Z = 2051.5
            // − 2000 − 50 = 1.5.
            Assert.True(service.TransformToLocal(point, out var local));
            // The values are compared to 6 decimal places.
            Assert.Equal(2, local.X, 6);
            Assert.Equal(3, local.Y, 6);
            Assert.Equal(1.5, local.Z, 6);
            service.Dispose();
        }

        [Fact]
        public void StationOfATunnelTheProjectDoesNotHoldGivesNoTransform()
        {
            var (project, point) = TunnelWithPoint("T 1", new Point3D(1002, 2051.5, 53), 50);
            var service = new TunnelMonitoringService(project, null, null);

            Assert.False(service.TransformToLocal(point, out _));
            service.Dispose();
        }
    }
}
