/*
 * Reply to an orbit file request: outcome, error code and error message travel as required
 * headers, and the orbit data is streamed as the message body.
 */
using System.IO;
using System.ServiceModel;
using Brimeto.IS.PPx;

namespace Brimeto.IS.PPx.MessageContracts
{
    [MessageContract]
    public class GetOrbitFilesResponseMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public OperationState OperationState;

        [MessageHeader(MustUnderstand = true)]
        public int ErrorCode;

        [MessageHeader(MustUnderstand = true)]
        public string ErrorMessage = "";

        [MessageBodyMember(Order=1)]
        public Stream OrbitFileStream;
    }
}
