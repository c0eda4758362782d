using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SdkCommands.Tests
{
    /// <summary>An HTTP listener on 127.0.0.1 that answers each request with the reply the test gives for its path.</summary>
    internal sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerRequest, (int status, string body)> reply;
        private readonly Thread thread;

        public LocalServer(Func<HttpListenerRequest, (int status, string body)> reply)
        {
            this.reply = reply;
            // Binding to port 0 lets the system choose a free port. The probe is stopped so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end in '/'.
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            listener.Start();
            // A background thread does not keep the test process alive.
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public int Port { get; }
        public Uri BaseAddress => new Uri($"http://127.0.0.1:{Port}/");
        public List<string> Requests { get; } = new List<string>();
        public List<string> Authorizations { get; } = new List<string>();
        /// <summary>Files served as they are, by path.</summary>
        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // Stopping or closing the listener makes GetContext throw, which ends the loop.
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                // Both lists are filled under one lock, so entry i of each belongs to the same
                // request.
                lock (Requests)
                {
                    Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                    // A request without an Authorization header records null.
                    Authorizations.Add(context.Request.Headers["Authorization"]);
                }
                byte[] bytes;
                int status = 200;
                // Files are matched on the path without the query and are served with status 200;
                // reply is not called for them.
                if (!Files.TryGetValue(context.Request.Url.AbsolutePath, out bytes))
                {
                    string body;
                    (status, body) = reply(context.Request);
                    // A null body is sent as an empty one.
                    bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
                }
                context.Response.StatusCode = status;
                // The length is set before writing, so the response is not sent chunked.
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
