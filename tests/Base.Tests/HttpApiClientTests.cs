using System.Net;
using Brimeto.MonSol.HttpApiClient;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Xunit;

namespace Base.Tests
{
    public class HttpApiClientTests
    {
        public class Item { public int Id { get; set; } public string Name { get; set; } }

        private static LocalListener Server() => new LocalListener((request, body) =>
        {
            switch (request.Url.AbsolutePath)
            {
                case "/items/1": return (200, "{\"Id\":1,\"Name\":\"pillar\"}");
                case "/items": return (201, body.Replace("\"Id\":0", "\"Id\":7"));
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
                var item = client.HttpGet<Item>(server.BaseUrl + "items/1", "secret", HttpStatusCode.OK);
                Assert.Equal("pillar", item.Name);
                var created = client.HttpPost<Item>(server.BaseUrl + "items", (object)new Item { Name = "beam" }, "secret", HttpStatusCode.Created);
                Assert.Equal(7, created.Id);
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
                Assert.Null(client.HttpGetAsync<Item>(server.BaseUrl + "gone", nullOnMissing).Result);

                var unexpected = Assert.Throws<System.AggregateException>(() => client.HttpGet<Item>(server.BaseUrl + "broken", HttpStatusCode.OK));
                var apiError = Assert.IsType<ApiCallException>(unexpected.InnerException);
                Assert.Equal(HttpStatusCode.InternalServerError, apiError.StatusCode);
                Assert.Contains("server broke", apiError.Message);

                var resultOnMissing = client.Options(o => { o.AcceptSuccess(HttpStatusCode.OK); o.ThrowResultExceptionOn<Item>(HttpStatusCode.NotFound); });
                var wrapped = Assert.Throws<System.AggregateException>(() => client.HttpGetAsync<Item>(server.BaseUrl + "gone", resultOnMissing).Wait());
                Assert.IsType<ApiCallResultException<Item>>(wrapped.InnerException);
            }
        }
    }
}
