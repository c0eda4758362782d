using System.ServiceModel;

namespace Brimeto.IS.PPx.Messages
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Requests all new receiver calibrations available since the given result id.
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [MessageContract]
    public class GetLatestReceiverCalibrationsRequestMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string UserName;

        [MessageHeader(MustUnderstand = true)]
        public string Password;

        [MessageHeader(MustUnderstand = true)]
        public short ReceiverTypeId;

        /// <summary>
        /// The id of the most recent code bias calibration result installed in the CBE.
        /// Additions to the header before March 2015 require null-able types for wire-compatibility.
        /// This is particularly important to avoid the default values for these fields.
        /// This could look like "long MaxInstalledResultId;"
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public long? MaxInstalledResultId;
    }
}
