using System.ServiceModel;

namespace Brimeto.IS.PPx.Messages
{
    /// <summary>
    /// Every header is mandatory on the wire. This includes PrevResultId, which is nullable so that
    /// "none" stays distinct from 0.
    /// </summary>
    [MessageContract]
    public class GetLatestCalibrationsRequestMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string UserName;

        [MessageHeader(MustUnderstand = true)]
        public string Password;

        [MessageHeader(MustUnderstand = true)]
        public string Group;

        [MessageHeader(MustUnderstand = true)]
        public string StationCode;

        [MessageHeader(MustUnderstand = true)]
        public short ReceiverTypeId;

        [MessageHeader(MustUnderstand = true)]
        public short AntennaTypeId;

        /// <summary>
        /// The id of the last received code bias calibration result
        /// Additions to the header before March 2015 require null-able types for wire-compatibility.
        /// This is particularly important to avoid the default values for these fields.
        /// This could look like "long PrevResultId;"
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public long? PrevResultId;
    }
}
