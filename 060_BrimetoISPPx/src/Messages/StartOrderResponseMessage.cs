namespace Brimeto.IS.PPx.Messages
{
    using System.ServiceModel;

    /// <summary>
    /// Response message to a <see cref="StartOrderRequestMessage"/>
    /// </summary>
    [MessageContract]
    public class StartOrderResponseMessage
    {
        /// <summary>
        /// The operation result
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public Result OperationResult;
    }
}
