using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Brimeto.ExternalService.API.Client;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ExternalService.Tests
{
    public class ApiClientTests
    {
        [Fact]
        public async Task PostedExecutionIsSentAndTheServiceAnswerRead()
        {
            using (var listener = Listen(out var baseUrl))
            {
                // Answer is started before the call so the listener is already waiting. It serves
                // exactly one request.
                var answered = Answer(listener, 200, "{\"id\":7,\"status\":7,\"progress\":0}");
                var client = new BrimetoExternalServiceClient(baseUrl);
                var activityId = Guid.NewGuid();

                var execution = await client.Executions_PostExecutionAsync(new Execution
                {
                    ActivityId = activityId,
                    ActivityVersion = 1,
                    PostId = Guid.NewGuid(),
                    Input = new Dictionary<string, object> { ["file-path"] = "a.zip" }
                });
                var request = await answered;

                Assert.Equal("POST /api/v1/Executions", request.Item1);
                Assert.Equal(activityId, request.Item2["ActivityId"].ToObject<Guid>());
                Assert.Equal("a.zip", (string)request.Item2["Input"]["file-path"]);
                Assert.Equal(7, execution.Id);
                // The status 7 in the answer must read back as Pending, so a renumbered enum
                // breaks this.
                Assert.Equal(ActionStatus.Pending, execution.Status);
            }
        }

        [Fact]
        public async Task BadRequestAnswerThrowsValidationError()
        {
            using (var listener = Listen(out var baseUrl))
            {
                var answered = Answer(listener, 400, "{\"title\":\"unknown id\"}");
                var client = new BrimetoExternalServiceClient(baseUrl);

                // A 400 answer becomes a ValidationError that carries the body's title.
                var error = await Assert.ThrowsAsync<ValidationError>(() => client.Executions_GetExecutionAsync(3));

                Assert.Equal("GET /api/v1/Executions/3", (await answered).Item1);
                Assert.Contains("unknown id", error.Message);
            }
        }

        private static HttpListener Listen(out string baseUrl)
        {
            // Port 0 lets the system pick a free port. The probe is stopped so that HttpListener
            // can take the port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // The client is given the same host as the listener prefix, so its requests match that
            // prefix.
            baseUrl = $"http://127.0.0.1:{port}";
            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            return listener;
        }

        // answers one request; gives back its method and path, and its JSON body
        private static async Task<Tuple<string, JObject>> Answer(HttpListener listener, int status, string json)
        {
            var context = await listener.GetContextAsync();
            string body;
            using (var reader = new StreamReader(context.Request.InputStream))
            {
                body = reader.ReadToEnd();
            }

            var bytes = Encoding.UTF8.GetBytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            // Closing the response ends it, which lets the client's await complete.
            context.Response.Close();

            // A GET sends no body, so null is returned instead of parsing an empty string.
            return Tuple.Create(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath,
                body.Length == 0 ? null : JObject.Parse(body));
        }
    }
}
