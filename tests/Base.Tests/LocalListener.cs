using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Base.Tests
{
    /// <summary>An HTTP listener on 127.0.0.1 that answers each request with what the test's handler returns.</summary>
    public sealed class LocalListener : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly List<string> Requests = new List<string>();
        public string BaseUrl { get; }

        public LocalListener(Func<HttpListenerRequest, string, (int status, string body)> handler)
        {
            // Port 0 makes the OS pick a free port. The probe is stopped at once so HttpListener
            // can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, and that ends the
                    // serving thread.
                    try { context = _listener.GetContext(); } catch { return; }
                    string body;
                    // The whole body is read before the handler runs, so the handler and the
                    // Requests log both see it as text.
                    using (var reader = new StreamReader(context.Request.InputStream)) body = reader.ReadToEnd();
                    // The recorded line is "METHOD path token body", trimmed. A missing header or
                    // body leaves an empty slot between spaces.
                    lock (Requests) Requests.Add($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {context.Request.Headers["Authorization"]} {body}".Trim());
                    var (status, answer) = handler(context.Request, body);
                    // A null answer is sent as an empty body.
                    var bytes = Encoding.UTF8.GetBytes(answer ?? "");
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    // The length is set before writing so the response is sent with a fixed
                    // Content-Length.
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Close();
    }
}
