using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Brimeto.MonSol.ClientLib;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring;
using Xunit;

namespace Monitoring.Tests
{
    public sealed class CloudSynchronizationTests : IDisposable
    {
        private readonly MonitoringServer.MonitoringServer _server = new MonitoringServer.MonitoringServer();
        private readonly Brimeto.Vce.Services.Monitoring.Interfaces.IMonitoringCloudClient _cloudClient;
        private readonly MonitoringCloudSynchronizationService _service;
        private static readonly DateTime Epoch1 = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);

        public CloudSynchronizationTests()
        {
            // Port 0 lets the system pick a free port; the probe releases it so the server can
            // bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.AddProject("tc-42", "tenant-a", 7);
            _server.Start($"http://127.0.0.1:{port}/");
            _cloudClient = new MonitoringCloudClient(new MonitoringClientBuilder().ConfigureAppConfiguration(_server.BaseUrl).Build(), new Authenticator());
            // Deleting epochs needs only the cloud client, so the other dependencies are null.
            _service = new MonitoringCloudSynchronizationService(_cloudClient, null, null, null, null, null, null);

            // The first epoch holds P1 and P2; the second holds only P1.
            var epochs = "{\"Version\":\"1\",\"Epochs\":[" +
                         "{\"TimestampUtc\":\"2024-05-01T08:00:00Z\",\"Points\":[" +
                         "{\"PointId\":\"P1\",\"Northing\":100,\"Easting\":200,\"Elevation\":10}," +
                         "{\"PointId\":\"P2\",\"Northing\":300,\"Easting\":400,\"Elevation\":12}]}," +
                         "{\"TimestampUtc\":\"2024-05-02T08:00:00Z\",\"Points\":[" +
                         "{\"PointId\":\"P1\",\"Northing\":100.004,\"Easting\":200.001,\"Elevation\":9.998}]}]}";
            _cloudClient.UploadEpochsFileAsync(Encoding.UTF8.GetBytes(epochs), "tc-42").Wait();
        }

        [Fact]
        public void DeletingAnEpochRemovesItsObservationsAndThePointsLeftWithoutAny()
        {
            // P2 was observed only in the deleted epoch, so it goes; P1 keeps its observation from
            // the second epoch.
            _service.DeleteEpochFromCloudAsync(new[] { "P1", "P2" }, Epoch1, "tc-42").Wait();

            Assert.Equal(new[] { "P1" }, _cloudClient.GetPointsAsync("tc-42").Result.Select(p => p.PointId));
            var observations = _cloudClient.GetAllPointObservations(null, null, "tc-42").Result.ToList();
            // Compared in UTC so the kind of the returned time does not matter.
            Assert.Equal(new[] { new DateTime(2024, 5, 2, 8, 0, 0, DateTimeKind.Utc) }, observations.Select(o => o.TimestampUtc.ToUniversalTime()));
        }

        [Fact]
        public void DeletingAnEpochOfNoPointsSendsNothing()
        {
            // The request count shows an empty point list makes no call at all.
            var before = _server.Requests.Count();
            _service.DeleteEpochFromCloudAsync(Enumerable.Empty<string>(), Epoch1, "tc-42").Wait();

            Assert.Equal(before, _server.Requests.Count());
            Assert.Equal(2, _cloudClient.GetPointsAsync("tc-42").Result.Count());
        }

        public void Dispose() => _server.Dispose();
    }
}
