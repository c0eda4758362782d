namespace Brimeto.IS.PPx.Messages
{
    using System.ServiceModel;

    /// <summary>
    /// Carries everything a PrepareOrder request carries, plus the options, so one call both
    /// submits the file and starts processing.
    /// </summary>
    [MessageContract]
    public class StartOrderRequestMessage : PrepareOrderRequestMessage
    {
        /// <summary>
        /// Object containing various options that can be chosen by the user
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public SelectedOptions Options;
    }
}
