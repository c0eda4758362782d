using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using Brimeto.MonSol.HttpApiClient;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Xunit;

namespace Base.Tests
{
    public class HttpApiClientTests
    {
        public class Item { public int Id { get; set; } public string Name { get; set; } }

        /// <summary>
        /// Each path returns a fixed status and body, so one server serves every call test. Any
        /// unknown path gets 500.
        /// </summary>
        private static LocalListener Server() => new LocalListener((request, body) =>
        {
            switch (request.Url.AbsolutePath)
            {
                case "/items/1": return (200, "{\"Id\":1,\"Name\":\"pillar\"}");
                // The client sends a new Item whose Id is 0. Swapping in 7 lets the test tell that
                // the Id came back from the response and was not kept from the request.
                case "/items": return (201, body.Replace("\"Id\":0", "\"Id\":7"));
                // This is an empty body with 404, for the options that map NotFound to null or to
                // a result exception.
                case "/gone": return (404, "");
                default: return (500, "server broke");
            }
        });

        [Fact]
        public void GetAndPostCarryTheTokenAndJsonBodies()
        {
            using (var server = Server())
            {
                var client = new HttpApiClient();
                // The last argument is the one status the call accepts. Any other status goes
                // through the error path.
                var item = client.HttpGet<Item>(server.BaseUrl + "items/1", "secret", HttpStatusCode.OK);
                Assert.Equal("pillar", item.Name);
                var created = client.HttpPost<Item>(server.BaseUrl + "items", (object)new Item { Name = "beam" }, "secret", HttpStatusCode.Created);
                Assert.Equal(7, created.Id);
                // The recorded line for a call with no body ends at the token, because the
                // listener trims the trailing space.
                Assert.StartsWith("GET /items/1 Bearer secret", server.Requests[0]);
                Assert.Contains("\"Name\":\"beam\"", server.Requests[1]);
            }
        }

        [Fact]
        public void StatusCodesFollowTheOptionsRules()
        {
            using (var server = Server())
            {
                var client = new HttpApiClient();
                var nullOnMissing = client.Options(o => { o.AcceptSuccess(HttpStatusCode.OK); o.ReturnsNull(HttpStatusCode.NotFound); });
                // ReturnsNull turns the 404 into a null result instead of an error.
                Assert.Null(client.HttpGetAsync<Item>(server.BaseUrl + "gone", nullOnMissing).Result);

                // The synchronous call surfaces the failure wrapped in an AggregateException. The
                // ApiCallException inside it carries the status and the response text.
                var unexpected = Assert.Throws<System.AggregateException>(() => client.HttpGet<Item>(server.BaseUrl + "broken", HttpStatusCode.OK));
                var apiError = Assert.IsType<ApiCallException>(unexpected.InnerException);
                Assert.Equal(HttpStatusCode.InternalServerError, apiError.StatusCode);
                Assert.Contains("server broke", apiError.Message);

                // ThrowResultExceptionOn raises a typed ApiCallResultException for NotFound, not
                // the plain ApiCallException.
                var resultOnMissing = client.Options(o => { o.AcceptSuccess(HttpStatusCode.OK); o.ThrowResultExceptionOn<Item>(HttpStatusCode.NotFound); });
                var wrapped = Assert.Throws<System.AggregateException>(() => client.HttpGetAsync<Item>(server.BaseUrl + "gone", resultOnMissing).Wait());
                Assert.IsType<ApiCallResultException<Item>>(wrapped.InnerException);
            }
        }

        /// <summary>A server that answers every request with 200 and an empty JSON object.</summary>
        private static LocalListener EmptyJsonServer() => new LocalListener((request, body) => (200, "{}"));

        [Fact]
        public void DeleteWithATokenCarriesItAsBearerAndSendsNoBody()
        {
            using (var server = EmptyJsonServer())
            {
                new HttpApiClient().HttpDeleteAsync(server.BaseUrl + "items/1", "secret", HttpStatusCode.OK).Wait();
                // With no body the request line ends at the token, and the listener's trim removes
                // the trailing space.
                Assert.Equal("DELETE /items/1 Bearer secret", server.Requests[0]);
            }
        }

        [Fact]
        public void AMultipartBodyWithoutABoundaryIsSent()
        {
            using (var server = EmptyJsonServer())
            {
                // The form is built with no boundary given, and the request still has to go out
                // with the part's content.
                var form = new HttpCallMultiPartFormContent().Add("file", "a.txt", new HttpCallStringContent("pillar", "text/plain"));
                new HttpApiClient().HttpPost<object>(server.BaseUrl + "upload", (object)form, HttpStatusCode.OK);
                Assert.StartsWith("POST /upload", server.Requests[0]);
                Assert.Contains("pillar", server.Requests[0]);
            }
        }

        [Fact]
        public void TheCallLogShowsTheHeaderValues()
        {
            using (var server = EmptyJsonServer())
            {
                var client = new HttpApiClient();
                var logged = new List<IHttpCallLogEvent>();
                var options = client.Options(o => { o.AcceptSuccess(HttpStatusCode.OK); o.CallLogHandler(logged.Add); });
                client.HttpGetAsync<object>(server.BaseUrl + "items/1", "secret", options).Wait();
                // The logged headers carry the real Authorization value, not a masked one.
                Assert.Contains("Authorization: Bearer secret", Assert.Single(logged).RequestHeaders);
            }
        }

        [Fact]
        public void AStreamBodyThatCannotSeekIsLogged()
        {
            var packed = new MemoryStream();
            // The third argument leaves the MemoryStream open after the compressor is disposed, so
            // it can be rewound and read again.
            using (var deflate = new DeflateStream(packed, CompressionMode.Compress, true)) deflate.Write(new byte[] { 112, 105, 108, 108, 97, 114 }, 0, 6);
            packed.Position = 0;
            using (var server = EmptyJsonServer())
            {
                var client = new HttpApiClient();
                var logged = new List<IHttpCallLogEvent>();
                var options = client.Options(o => { o.AcceptSuccess(HttpStatusCode.OK); o.CallLogHandler(logged.Add); });
                // A decompressing stream cannot seek, so its length is unknown before it is sent.
                var body = new HttpCallStreamContent(new DeflateStream(packed, CompressionMode.Decompress));
                client.HttpPostAsync<object>(server.BaseUrl + "upload", (object)body, options).Wait();
                // The double space is the empty Authorization slot. The listener's Trim only
                // removes spaces at the ends.
                Assert.Equal("POST /upload  pillar", server.Requests[0]);
                // The non-seekable body is logged as a placeholder, while the server still gets
                // the full decompressed content.
                Assert.Equal("[Stream(?)]", Assert.Single(logged).RequestBody);
            }
        }
    }
}
