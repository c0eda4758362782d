/*
 * Request for orbit files: credentials, a magic word, a GPS-time window and a reference search
 * string, each sent as a SOAP header the receiver must understand.
 */
using System;
using System.ServiceModel;

namespace Brimeto.IS.PPx.MessageContracts
{
    [MessageContract]
    public class GetOrbitFilesRequestMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string UserName;

        [MessageHeader(MustUnderstand = true)]
        public string Password;

        [MessageHeader(MustUnderstand = true)]
        public string MagicWord;

        [MessageHeader(MustUnderstand = true)]
        public DateTime StartTimeGps;

        [MessageHeader(MustUnderstand = true)]
        public DateTime EndTimeGps;

        [MessageHeader(MustUnderstand = true)]
        public string ReferenceSearchString;
    }
}
