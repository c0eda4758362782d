using System;
using System.Threading.Tasks;
using FenraLor.ScandataServices.Sdk;
using IxviRio.Authentication;
using Microsoft.Extensions.Options;
using Xunit;

namespace Small.Tests
{
    public class ScandataClientTests
    {
        public ScandataClientTests()
        {
            // This runs before each test, so no test's analytics leave the machine.
            LoopbackServer.KeepAnalyticsLocal();
        }

        private static Tuple<int, string> Answer(int status, string body) => Tuple.Create(status, body);

        [Fact]
        public async Task ProjectIsFetchedFromItsRegionWithAClientCredentialToken()
        {
            // The server is declared first so the handler can read server.BaseUri. The handler
            // only runs once requests arrive, after the assignment.
            LoopbackServer server = null;
            server = new LoopbackServer((line, body) =>
            {
                switch (line)
                {
                    case "POST /token":
                        // Only a form body with the client_credentials grant gets a token.
                        // Anything else gets 400.
                        return body.Contains("grant_type=client_credentials")
                            ? Answer(200, "{\"access_token\":\"tok-1\",\"expires_in\":3600}")
                            : Answer(400, "{}");
                    case "GET /global/projects/p1":
                        // The global lookup returns the region and its base URL, which points back
                        // at this server under "/eu/", where the client then fetches the project.
                        return Answer(200, "{\"sdsRegionCode\":\"eu\",\"sdsBaseUrl\":\"" + server.BaseUri + "eu/\"}");
                    case "GET /eu/projects/p1":
                        return Answer(200, "{\"id\":\"p1\",\"name\":\"Bridge\",\"hasTenancy\":true}");
                    default:
                        return Answer(404, "{}");
                }
            });
            using (server)
            {
                var endpoints = new FixedEndpointProvider("tests").WithTokenEndpoint(new Uri(server.BaseUri, "token"));
                var tokens = new ClientCredentialTokenProvider(endpoints, "key", "secret");
                var client = new Client(Options.Create(new ClientOptions { BaseUri = server.BaseUri }), tokens);

                var project = await client.Projects.GetAsync("p1");

                Assert.Equal("Bridge", project.Name);
                Assert.True(project.HasTenancy);
                Assert.Contains("GET /eu/projects/p1", server.Requests);
                // The token must be sent on the regional call itself, not only on the global
                // lookup.
                Assert.Equal("Bearer tok-1", server.Authorizations[server.Requests.IndexOf("GET /eu/projects/p1")]);
            }
        }

        [Fact]
        public async Task UnknownProjectFallsBackToTheRegionListAndAFixedToken()
        {
            LoopbackServer server = null;
            server = new LoopbackServer((line, body) =>
            {
                switch (line)
                {
                    case "GET /global/regions":
                        // "/global/projects/p3" falls to 404 here, so the client must fall back to
                        // the region list and search each region's projects.
                        return Answer(200, "[{\"sdsRegionCode\":\"us\",\"sdsBaseUrl\":\"" + server.BaseUri + "us/\",\"connectRegion\":\"us\"}]");
                    case "GET /us/projects":
                        return Answer(200, "[{\"id\":\"p2\",\"name\":\"Tunnel\"},{\"id\":\"p3\",\"name\":\"Dam\"}]");
                    default:
                        return Answer(404, "{\"error\":\"not found\"}");
                }
            });
            using (server)
            {
                var client = new Client(Options.Create(new ClientOptions { BaseUri = server.BaseUri }), new FixedTokenProvider("fixed"));

                var project = await client.Projects.GetAsync("p3");
                // A project found in no region gives null rather than an exception.
                var missing = await client.Projects.GetAsync("p9");

                Assert.Equal("Dam", project.Name);
                Assert.Null(missing);
                // With a fixed token, every request carries it and no token endpoint is used.
                Assert.All(server.Authorizations, a => Assert.Equal("Bearer fixed", a));
            }
        }

        [Fact]
        public async Task UserAgentWithVersionAndCommentIsAccepted()
        {
            LoopbackServer server = null;
            server = new LoopbackServer((line, body) =>
            {
                switch (line)
                {
                    case "GET /global/projects/p1":
                        return Answer(200, "{\"sdsRegionCode\":\"eu\",\"sdsBaseUrl\":\"" + server.BaseUri + "eu/\"}");
                    case "GET /eu/projects/p1":
                        return Answer(200, "{\"id\":\"p1\",\"name\":\"Bridge\"}");
                    default:
                        return Answer(404, "{}");
                }
            });
            using (server)
            {
                // The user agent has the product/version form followed by a comment in
                // parentheses.
                var options = new ClientOptions { BaseUri = server.BaseUri, UserAgent = "ScanApp/2.1 (tests)" };
                var client = new Client(Options.Create(options), new FixedTokenProvider("fixed"));

                var project = await client.Projects.GetAsync("p1");

                Assert.Equal("Bridge", project.Name);
            }
        }
    }
}

namespace Small.Tests
{
    public class AuthorizationCodeTests
    {
        public AuthorizationCodeTests()
        {
            LoopbackServer.KeepAnalyticsLocal();
        }

        [Fact]
        public async System.Threading.Tasks.Task CodeFromTheRedirectQueryIsExchangedForTokens()
        {
            // The handler captures the token request body for the asserts below.
            string tokenRequest = null;
            using (var server = new LoopbackServer((line, body) =>
            {
                if (line != "POST /token")
                    return System.Tuple.Create(404, "{}");
                tokenRequest = body;
                return System.Tuple.Create(200, "{\"access_token\":\"acc\",\"id_token\":\"idt\",\"refresh_token\":\"ref\",\"expires_in\":600}");
            }))
            {
                var endpoints = new IxviRio.Authentication.FixedEndpointProvider("tests")
                    .WithAuthorizationEndpoint(new System.Uri(server.BaseUri, "authorize"))
                    .WithTokenEndpoint(new System.Uri(server.BaseUri, "token"));
                var provider = new IxviRio.Authentication.AuthorizationCodeGrantTokenProvider(endpoints, "client", "http://127.0.0.1/done")
                    .WithScopes(new[] { "profile" });

                var redirect = await provider.GetOAuthRedirect("s1");
                var ok = await provider.ValidateQuery("?code=abc%20d&state=s1");

                Assert.StartsWith(server.BaseUri + "authorize?", redirect);
                // openid is placed ahead of the requested profile scope.
                Assert.Contains("scope=openid%20profile", redirect);
                Assert.True(ok);
                // The state from the query must be the one given to GetOAuthRedirect.
                Assert.Equal("s1", provider.State);
                Assert.Contains("grant_type=authorization_code", tokenRequest);
                Assert.Contains("code=abc+d", tokenRequest);
                Assert.Equal("acc", await provider.RetrieveToken());
            }
        }
    }
}
