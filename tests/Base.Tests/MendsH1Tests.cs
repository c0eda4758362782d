using Xunit;
using ZensaRix.src.model;
using ZensaRix.src.net;

namespace Base.Tests
{
    public class MendsH1Tests
    {
        [Fact]
        public void Ga3EventIsPostedWithItsValueOnlyWhenItHasOne()
        {
            var valued = new GA3Event { Type = EventType.INIT, EventAction = "open", EventLabel = "viewer", EventValue = "5" };
            var plain = new GA3Event { Type = EventType.INIT, EventAction = "open", EventLabel = "viewer" };

            using (var server = new LocalListener((request, body) => (200, "")))
            {
                Assert.True(new EventHitRequestClient().Post(server.BaseUrl + "collect", valued.GetParams()).Result);
                Assert.True(new EventHitRequestClient().Post(server.BaseUrl + "collect", plain.GetParams()).Result);

                Assert.EndsWith("ec=INIT&ea=open&el=viewer&ev=5", server.Requests[0]);
                Assert.EndsWith("ec=INIT&ea=open&el=viewer", server.Requests[1]);
            }
        }
    }
}
