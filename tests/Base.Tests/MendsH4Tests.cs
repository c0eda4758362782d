using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using Brimeto.MonSol.HttpApiClient;
using Xunit;

namespace Base.Tests
{
    public class MendsH4Tests
    {
        private static LocalListener Server() => new LocalListener((request, body) => (200, "{}"));

        [Fact]
        public void DeleteWithATokenCarriesItAsBearerAndSendsNoBody()
        {
            using (var server = Server())
            {
                new HttpApiClient().HttpDeleteAsync(server.BaseUrl + "items/1", "secret", HttpStatusCode.OK).Wait();
                Assert.Equal("DELETE /items/1 Bearer secret", server.Requests[0]);
            }
        }

        [Fact]
        public void AMultipartBodyWithoutABoundaryIsSent()
        {
            using (var server = Server())
            {
                var form = new HttpCallMultiPartFormContent().Add("file", "a.txt", new HttpCallStringContent("pillar", "text/plain"));
                new HttpApiClient().HttpPost<object>(server.BaseUrl + "upload", (object)form, HttpStatusCode.OK);
                Assert.StartsWith("POST /upload", server.Requests[0]);
                Assert.Contains("pillar", server.Requests[0]);
            }
        }

        [Fact]
        public void TheCallLogShowsTheHeaderValues()
        {
            using (var server = Server())
            {
                var client = new HttpApiClient();
                var logged = new List<IHttpCallLogEvent>();
                var options = client.Options(o => { o.AcceptSuccess(HttpStatusCode.OK); o.CallLogHandler(logged.Add); });
                client.HttpGetAsync<object>(server.BaseUrl + "items/1", "secret", options).Wait();
                Assert.Contains("Authorization: Bearer secret", Assert.Single(logged).RequestHeaders);
            }
        }

        [Fact]
        public void AStreamBodyThatCannotSeekIsLogged()
        {
            var packed = new MemoryStream();
            using (var deflate = new DeflateStream(packed, CompressionMode.Compress, true)) deflate.Write(new byte[] { 112, 105, 108, 108, 97, 114 }, 0, 6);
            packed.Position = 0;
            using (var server = Server())
            {
                var client = new HttpApiClient();
                var logged = new List<IHttpCallLogEvent>();
                var options = client.Options(o => { o.AcceptSuccess(HttpStatusCode.OK); o.CallLogHandler(logged.Add); });
                var body = new HttpCallStreamContent(new DeflateStream(packed, CompressionMode.Decompress));
                client.HttpPostAsync<object>(server.BaseUrl + "upload", (object)body, options).Wait();
                Assert.Equal("POST /upload  pillar", server.Requests[0]);
                Assert.Equal("[Stream(?)]", Assert.Single(logged).RequestBody);
            }
        }
    }
}
