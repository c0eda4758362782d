/*
 * Returns a report: the operation result and a nullable report file type as required headers, and
 * the file streamed as the body.
 */
using System.IO;
using System.ServiceModel;
using Brimeto.IS.PPx;

namespace Brimeto.IS.PPx.Messages
{
    [MessageContract]
    public class GetReportResponseMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public Result OperationResult;

        [MessageHeader(MustUnderstand = true)]
        public ReportFileType? ReportFileType;

        [MessageBodyMember(Order = 1)]
        public Stream ReportFileStream;
    }
}
