/*
 * Reply to a receiver calibrations request: availability and update flags and an error code as
 * required headers, a validity period defaulting to 60 days, and a zip archive streamed as the
 * body.
 */
using System.IO;
using System.ServiceModel;

namespace Brimeto.IS.PPx.Messages
{
    [MessageContract]
    public class GetLatestReceiverCalibrationsResponseMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public bool IsReceiverCalibrationAvailable;

        [MessageHeader(MustUnderstand = true)]
        public bool DoesClientRequireUpdate;

        [MessageHeader(MustUnderstand = true)]
        public int ErrorCode;

        /// <summary>
        /// Valid timePeriod.
        /// </summary>
        [MessageHeader(MustUnderstand = false)]
        public int ValidityTimePeriodInDays = 60;

        [MessageBodyMember(Order = 1)]
        public Stream ZipArchiveFileStream;
    }
}
