using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Small.Tests
{
    /// <summary>
    /// A listener on 127.0.0.1 that answers each request from a handler and records what it got.
    /// </summary>
    internal sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<string, string, Tuple<int, string>> _handler;

        public LoopbackServer(Func<string, string, Tuple<int, string>> handler)
        {
            _handler = handler;
            // Port 0 lets the OS pick a free port. The probe is stopped so that HttpListener can
            // bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end in '/'. The trailing slash also makes new
            // Uri(BaseUri, "token") append to the path instead of replacing its last segment.
            BaseUri = new Uri($"http://127.0.0.1:{port}/");
            _listener.Prefixes.Add(BaseUri.AbsoluteUri);
            _listener.Start();
            // This runs in the background and is not awaited. It ends when the listener stops.
            Task.Run(Serve);
        }

        public Uri BaseUri { get; }

        public List<string> Requests { get; } = new List<string>();

        public List<string> Authorizations { get; } = new List<string>();

        /// <summary>
        /// Points the analytics the providers send at a closed port here, so no run reaches outside.
        /// </summary>
        public static void KeepAnalyticsLocal()
        {
            Environment.SetEnvironmentVariable("ZENSARIX_ANALYTICS_HOST", "http://127.0.0.1:9/");
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContextAsync throws once Dispose stops the listener. Returning here ends
                    // the loop quietly.
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    body = reader.ReadToEnd();
                }
                // Handlers match on the method and the path only. The query string is left out.
                var line = $"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath}";
                // Both lists are appended under one lock, so the same index refers to the same
                // request in each. Tests rely on this by indexing Authorizations with
                // Requests.IndexOf.
                lock (Requests)
                {
                    Requests.Add(line);
                    // This is null when the request carried no Authorization header.
                    Authorizations.Add(context.Request.Headers["Authorization"]);
                }
                var answer = _handler(line, body);
                // A null body from the handler is sent as an empty body with length 0.
                var bytes = Encoding.UTF8.GetBytes(answer.Item2 ?? string.Empty);
                context.Response.StatusCode = answer.Item1;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
