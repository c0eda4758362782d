using System.ServiceModel;


namespace Brimeto.IS.PPx.Messages
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Response to an order upload.
    /// </summary> 
    // -------------------------------------------------------------------------------------------
    [MessageContract]
    public class PrepareOrderResponseMessage : StartOrderResponseMessage
    {
        /// <summary>
        /// Unique Order Id
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public long OrderId;

        /// <summary>
        /// List of selected options for an order which is in state 'WaitStart'. Can be
        /// updated to define a specific set of Options for the post processing
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public SelectedOptions SelectedOptions;

        /// <summary>
        /// List of available options for an order which are shown for user selection in the UI
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public AvailableOptions AvailableOptions;
    }
}
