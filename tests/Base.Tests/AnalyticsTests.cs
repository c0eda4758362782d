using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;
using ZensaRix.src;
using ZensaRix.src.model;
using ZensaRix.src.net;

namespace Base.Tests
{
    public class AnalyticsTests
    {
        [Fact]
        public void BuiltEventIsPostedAsTheCollectorJson()
        {
            var builder = new EventBuilder("opened");
            builder.SetEventParameters(new Dictionary<string, string> { { "client_name", "viewer" } });
            builder.SetEventType(EventType.INIT);
            var wrapper = new EventWrapper { ClientId = "pc-1", Events = new[] { builder.Build() } };

            using (var server = new LocalListener((request, body) => (204, "")))
            {
                // .Result blocks until the reply, so Requests[0] is filled before the asserts read
                // it.
                var sent = new EventHitRequestClient().Post(JsonConvert.SerializeObject(wrapper), server.BaseUrl + "mp/collect").Result;
                Assert.True(sent);
                Assert.Contains("\"client_id\":\"pc-1\"", server.Requests[0]);
                // The test expects event_type to follow the supplied client_name inside params, in
                // that order.
                Assert.Contains("\"params\":{\"client_name\":\"viewer\",\"event_type\":\"INIT\"}", server.Requests[0]);
            }
        }

        [Fact]
        public void DiagnosticEventWithADuplicateKeyReachesTheCaller()
        {
            var parameters = new Dictionary<string, string> { { "language", "vb" } };
            // Passing "language" is expected to raise ArgumentException out of the call, so
            // nothing on the way may catch it.
            Assert.Throws<System.ArgumentException>(() => ZensaRix.SYSARENAnalytics.SendDiagnosticEvent("d", "c", "1", "app", parameters));
        }

        [Fact]
        public void UnreachableCollectorGivesFalse()
        {
            // Port 9 on loopback normally has no listener, so the post fails and Post must report
            // false rather than throw.
            Assert.False(new EventHitRequestClient().Post("{}", "http://127.0.0.1:9/mp/collect").Result);
        }

        [Fact]
        public void Ga3EventIsPostedWithItsValueOnlyWhenItHasOne()
        {
            var valued = new GA3Event { Type = EventType.INIT, EventAction = "open", EventLabel = "viewer", EventValue = "5" };
            var plain = new GA3Event { Type = EventType.INIT, EventAction = "open", EventLabel = "viewer" };

            using (var server = new LocalListener((request, body) => (200, "")))
            {
                Assert.True(new EventHitRequestClient().Post(server.BaseUrl + "collect", valued.GetParams()).Result);
                Assert.True(new EventHitRequestClient().Post(server.BaseUrl + "collect", plain.GetParams()).Result);

                // Each post completes before the next, so the requests arrive in order; ev appears
                // only when EventValue is set.
                Assert.EndsWith("ec=INIT&ea=open&el=viewer&ev=5", server.Requests[0]);
                Assert.EndsWith("ec=INIT&ea=open&el=viewer", server.Requests[1]);
            }
        }
    }
}
