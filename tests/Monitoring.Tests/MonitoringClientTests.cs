using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Xunit;

namespace Monitoring.Tests
{
    public sealed class MonitoringClientTests : IDisposable
    {
        private readonly MonitoringServer.MonitoringServer _server = new MonitoringServer.MonitoringServer();
        private readonly IMonitoringClient _client;
        private static readonly DateTime Epoch1 = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);

        public MonitoringClientTests()
        {
            // Port 0 lets the system pick a free port, released before the server binds it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.AddProject("tc-42", "tenant-a", 7);
            _server.Start($"http://127.0.0.1:{port}/");
            _client = new MonitoringClientBuilder().ConfigureAppConfiguration(_server.BaseUrl).Build();
        }

        [Fact]
        public void CoordinatesPointsAndEpochsGoThroughTheProjectLookedUpOnce()
        {
            // The first call passes a "Bearer" token and later calls a bare one; the client takes
            // either.
            var created = _client.CreateOrUpdateCoordinatesAsync(new[]
            {
                new CreateCoordinatesDto { PointId = "P1", TimestampUtc = Epoch1, Northing = 100, Easting = 200, Elevation = 10 },
                new CreateCoordinatesDto { PointId = "P2", TimestampUtc = Epoch1, Northing = double.NaN, Easting = 250, Elevation = 11 },
            }, "tc-42", "Bearer t").Result.ToList();
            Assert.Equal(new[] { "P1", "P2" }, created.Select(c => c.PointId));
            // A NaN northing is sent as no value, so it comes back null.
            Assert.Null(created[1].Northing);

            // The file revises P1 and adds P3, which was never created.
            var epochs = "{\"Version\":\"1\",\"Epochs\":[{\"TimestampUtc\":\"2024-05-02T08:00:00Z\",\"Points\":[" +
                         "{\"PointId\":\"P1\",\"Northing\":100.004,\"Easting\":200.001,\"Elevation\":9.998}," +
                         "{\"PointId\":\"P3\",\"Northing\":300,\"Easting\":400,\"Elevation\":12}]}]}";
            var uploaded = _client.UploadEpochsFileAsync(Encoding.UTF8.GetBytes(epochs), "tc-42", "t").Result;
            Assert.Equal(2, uploaded.Count());

            var points = _client.GetPointsAsync("tc-42", "t").Result;
            // P2 comes only from the create call and P3 only from the file; sorted because the
            // server's order is not fixed.
            Assert.Equal(new[] { "P1", "P2", "P3" }, points.Select(p => p.PointId).OrderBy(p => p));
            var p1 = _client.GetCoordinateObservations("tc-42", "t", null, null).Result.Where(o => o.PointId == "P1").OrderBy(o => o.TimestampUtc).ToList();
            // P1 keeps both observations: the created value and the file's revision.
            Assert.Equal(new double?[] { 100, 100.004 }, p1.Select(o => o.Northing));

            // The project is looked up once and reused by every later call.
            Assert.Single(_server.Requests, r => r.StartsWith("GET /api/federation/tc/projects/"));
        }

        [Fact]
        public void UnknownProjectAndDeletedPointsAreReported()
        {
            // .Result wraps the failure in an AggregateException; its base exception carries the
            // 404.
            var missing = Assert.Throws<AggregateException>(() => _client.GetPointsAsync("no-such-project", "t").Result);
            Assert.Equal(HttpStatusCode.NotFound, Assert.IsType<Brimeto.MonSol.HttpApiClient.Exceptions.ApiCallException>(missing.GetBaseException()).StatusCode);

            // P9 has only an easting, which is still enough to create the point.
            _client.CreateOrUpdateCoordinatesAsync(new[] { new CreateCoordinatesDto { PointId = "P9", TimestampUtc = Epoch1, Easting = 1 } }, "tc-42", "t").Wait();
            var sensor = _client.GetPointsAsync("tc-42", "t").Result.Single();
            // Points are deleted by sensor id, not by point id.
            _client.DeletePointAsync(new[] { sensor.SensorId }, "tc-42", "t").Wait();
            Assert.Empty(_client.GetPointsAsync("tc-42", "t").Result);
        }

        public void Dispose() => _server.Dispose();
    }
}
