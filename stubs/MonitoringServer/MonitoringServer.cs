// Stand-in for the monitoring cloud service (see Program.cs): routes the requests 047's client makes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MonitoringServer
{
    public sealed class MonitoringServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, MonitoringProject> _projects = new Dictionary<string, MonitoringProject>();
        private readonly object _lock = new object();

        public string BaseUrl { get; private set; }

        /// <summary>Every request as "METHOD path", in order.</summary>
        public List<string> Requests { get; } = new List<string>();

        /// <summary>The client-library versions the service knows (version "major.minor.build", status "OK", "Deprecated" or "Decomissioned").</summary>
        public Dictionary<string, string> ClientLibVersions { get; } = new Dictionary<string, string>();

        public void AddProject(string connectProjectId, string tenantId, int id)
        {
            lock (_lock) _projects[connectProjectId] = new MonitoringProject { FederateId = connectProjectId, TenantId = tenantId, Id = id };
        }

        public void Start(string url)
        {
            BaseUrl = url.TrimEnd('/');
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch { return; }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                int status; object answer;
                lock (_lock)
                {
                    Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    try { (status, answer) = Route(context.Request.HttpMethod, context.Request.Url, body); }
                    catch (Exception ex) { (status, answer) = (400, new { message = ex.Message }); }
                }
                var bytes = answer == null ? new byte[0] : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private (int, object) Route(string method, Uri url, string body)
        {
            var path = url.AbsolutePath.TrimEnd('/');
            var query = ParseQuery(url.Query);
            if (path.Equals("/api/system/configuration/settings/services", StringComparison.OrdinalIgnoreCase))
            {
                var names = new[] { "Admin", "Gateway", "ProjectAsset", "Positioning", "Monitoring", "Report" };
                return (200, names.Select(n => new { Name = n, Type = "MicroService", Url = BaseUrl })
                    .Concat(new[] { new { Name = "Monitoring", Type = "UserInterface", Url = BaseUrl } }));
            }
            if (path.Equals("/api/clientlib/versions", StringComparison.OrdinalIgnoreCase))
                return (200, ClientLibVersions.Select(v => new { Version = v.Key, Status = v.Value, ExpiryDateUtc = (DateTime?)null }).ToList());
            var m = Regex.Match(path, "^/api/federation/tc/projects/([^/]+)$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                return _projects.TryGetValue(m.Groups[1].Value, out var found) ? (200, (object)found) : (404, null);
            }
            m = Regex.Match(path, "^/api/tenants/([^/]+)/projects/([0-9]+)(/.*)$", RegexOptions.IgnoreCase);
            if (!m.Success)
                return (404, null);
            var project = _projects.Values.FirstOrDefault(p => p.TenantId == m.Groups[1].Value && p.Id.ToString() == m.Groups[2].Value);
            if (project == null)
                return (404, null);
            var rest = m.Groups[3].Value.ToLowerInvariant();
            switch (method + " " + rest)
            {
                case "POST /datatypes/coordinates/observations":
                    return (200, JArray.Parse(body).Select(o => project.Add((string)o["PointId"], (DateTime)o["TimestampUtc"],
                        (double?)o["Northing"], (double?)o["Easting"], (double?)o["Elevation"])).ToList());
                case "PUT /epochfiles":
                    return (200, JObject.Parse(body)["Epochs"].SelectMany(e => e["Points"].Select(p => project.Add((string)p["PointId"],
                        (DateTime)e["TimestampUtc"], (double?)p["Northing"], (double?)p["Easting"], (double?)p["Elevation"]))).ToList());
                case "GET /datatypes/coordinates/observations":
                    var from = query.TryGetValue("fromUtc", out var f) ? DateTime.Parse(f, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) : DateTime.MinValue;
                    var to = query.TryGetValue("toUtc", out var t) ? DateTime.Parse(t, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) : DateTime.MaxValue;
                    return (200, project.Observations.Where(o => o.EndTimeUTC >= from && o.EndTimeUTC <= to).ToList());
                case "DELETE /datatypes/coordinates/observations":
                    foreach (var d in JArray.Parse(body))
                        project.Observations.RemoveAll(o => o.SensorName == (string)d["PointId"] && o.EndTimeUTC == ((DateTime)d["TimeStampUTC"]).ToUniversalTime());
                    return (200, null);
                case "GET /sensors":
                    return (200, new { Paginator = new { PageSize = project.Sensors.Count }, PageContent = project.Sensors });
                case "DELETE /sensors":
                    if ((string)JObject.Parse(body)["DeletionType"] == "NoCoordinateObservations")
                        project.Sensors.RemoveAll(s => project.Observations.All(o => o.SensorId != s.ID));
                    return (200, null);
            }
            m = Regex.Match(rest, "^/sensors/([0-9]+)$");
            if (method == "DELETE" && m.Success)
            {
                var id = int.Parse(m.Groups[1].Value);
                var removed = project.Sensors.RemoveAll(s => s.ID == id);
                project.Observations.RemoveAll(o => o.SensorId == id);
                return (removed > 0 ? 204 : 404, null);
            }
            return (404, null);
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            return query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "", StringComparer.OrdinalIgnoreCase);
        }

        public void Dispose() => _listener.Close();
    }
}
