/*
 * Requests one order's report by OrderId, with user credentials sent as required headers.
 */
using System.ServiceModel;

namespace Brimeto.IS.PPx.Messages
{
    [MessageContract]
    public class GetReportRequestMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string UserName;

        [MessageHeader(MustUnderstand = true)]
        public string Password;

        [MessageHeader(MustUnderstand = true)]
        public long OrderId;
    }
}
