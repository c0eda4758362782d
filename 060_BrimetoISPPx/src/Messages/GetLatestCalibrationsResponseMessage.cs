/*
 * Reply to a latest-calibrations request: availability and update flags plus an error code as
 * required headers, optional validity and last-order headers, and the code bias calibration file
 * streamed as the body.
 */
using System.IO;
using System.ServiceModel;

namespace Brimeto.IS.PPx.Messages
{
    [MessageContract]
    public class GetLatestCalibrationsResponseMessage
    {
        /// <summary>
        /// Sentinel meaning no order id was set; LastOrderId starts with this value.
        /// </summary>
        public const long INVALID_ORDER_ID = -1;

        [MessageHeader(MustUnderstand = true)]
        public bool IsStationCalibrationAvailable;

        [MessageHeader(MustUnderstand = true)]
        public bool DoesStationCalibrationRequireUpdate;

        [MessageHeader(MustUnderstand = true)]
        public int ErrorCode;

        /// <summary>
        /// Valid timePeriod.
        /// </summary>
        [MessageHeader(MustUnderstand = false)]
        public int ValidityTimePeriodInDays = 60;

        /// <summary>
        /// The id of the last created code bias calibration order.
        /// </summary>
        [MessageHeader(MustUnderstand = false)]
        public long LastOrderId = INVALID_ORDER_ID;
        
        [MessageBodyMember(Order = 1)]
        public Stream CodeBiasCalibrationFileStream;
    }
}
