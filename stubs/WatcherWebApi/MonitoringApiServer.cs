// Stands in for the web servers the watcher talks to: the monitoring API (usage-logs, drawing-logs) that
// Monitor's WebApi posts to, and the runtime server its sign-in ping asks. A small HTTP server on 127.0.0.1 that
// keeps the logs in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WatcherWebApi
{
    public class MonitoringApiServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, JObject> _usageLogs = new Dictionary<string, JObject>();
        private readonly Dictionary<string, JObject> _drawingLogs = new Dictionary<string, JObject>();
        private readonly object _lock = new object();
        private Thread _thread;
        private int _nextId = 1;

        /// <param name="prefix">e.g. http://127.0.0.1:5080/</param>
        public MonitoringApiServer(string prefix)
        {
            _listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "WatcherWebApi" };
            _thread.Start();
        }

        /// <summary>
        /// A stored usage log (its body fields plus id), or null.
        /// </summary>
        public JObject GetUsageLog(string id)
        {
            lock (_lock)
            {
                return _usageLogs.TryGetValue(id ?? string.Empty, out var log) ? (JObject)log.DeepClone() : null;
            }
        }

        public int UsageLogCount
        {
            get { lock (_lock) { return _usageLogs.Count; } }
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Reply(context.Response, 500, new JObject { ["error"] = ex.Message });
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var segments = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var method = request.HttpMethod.ToUpperInvariant();

            if (method == "GET" && segments.Length == 0)
            {
                Reply(context.Response, 200, new JObject { ["status"] = "ok" });
                return;
            }

            if (segments.Length == 0 || (segments[0] != "usage-logs" && segments[0] != "drawing-logs"))
            {
                Reply(context.Response, 404, new JObject { ["error"] = "not found" });
                return;
            }

            var isDrawing = segments[0] == "drawing-logs";
            if (isDrawing && string.IsNullOrEmpty(request.Headers["Authorization"]))
            {
                Reply(context.Response, 401, new JObject { ["error"] = "no access token" });
                return;
            }

            var store = isDrawing ? _drawingLogs : _usageLogs;
            var wrapper = isDrawing ? "usageLogSet" : "usageLog";

            if (method == "POST" && segments.Length == 1)
            {
                var body = ReadBody(request);
                lock (_lock)
                {
                    var id = (_nextId++).ToString();
                    body["id"] = id;
                    store[id] = body;
                    Reply(context.Response, 201, new JObject { [wrapper] = body.DeepClone() });
                }
                return;
            }

            if (method == "PATCH" && segments.Length == 2)
            {
                var body = ReadBody(request);
                lock (_lock)
                {
                    if (!store.TryGetValue(segments[1], out var log))
                    {
                        Reply(context.Response, 404, new JObject { ["error"] = "no such log" });
                        return;
                    }
                    log.Merge(body);
                    Reply(context.Response, 200, new JObject { [wrapper] = log.DeepClone() });
                }
                return;
            }

            Reply(context.Response, 405, new JObject { ["error"] = "method not allowed" });
        }

        private static JObject ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                var text = reader.ReadToEnd();
                return string.IsNullOrWhiteSpace(text)
                    ? new JObject()
                    : JsonConvert.DeserializeObject<JObject>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            }
        }

        private static void Reply(HttpListenerResponse response, int status, JObject body)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }

        public void Dispose()
        {
            try
            {
                _listener.Stop();
                _listener.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
