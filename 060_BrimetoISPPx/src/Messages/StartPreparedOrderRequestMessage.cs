/*
 * Request for starting an already prepared order, carrying credentials, the order id and the
 * chosen options, each as a mandatory message header.
 */
namespace Brimeto.IS.PPx.Messages
{
    using System.ServiceModel;

    [MessageContract]
    public class StartPreparedOrderRequestMessage
    {
        /// <summary>
        /// With MustUnderstand set, a receiver that cannot process this header must reject the
        /// message.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string UserName;
        [MessageHeader(MustUnderstand = true)]
        public string Password;
        [MessageHeader(MustUnderstand = true)]
        public long OrderId;
        [MessageHeader(MustUnderstand = true)]
        public SelectedOptions SelectedOptions;
    }
}
