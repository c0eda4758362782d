namespace Brimeto.IS.PPx
{
    /// <summary>
    /// An enumeration describing the possible states an order can have.
    /// </summary>
    public enum OrderState : byte
    {
        /// <summary>
        /// Indicates a new order
        /// </summary>
        New = 0,

        /// <summary>
        /// Indicates that an order is waiting to be processed
        /// </summary>
        Ready = 1,

        /// <summary>
        /// Indicates that an order is waiting to be processed
        /// </summary>
        Preprocessing = 2,

        /// <summary>
        /// Indicates an order that is currently being processed
        /// </summary>
        Processing = 3,

        /// <summary>
        /// Indicates an order has been processed
        /// </summary>
        Processed = 4,

        /// <summary>
        /// Indicates an order whose results have been delivered
        /// </summary>
        Delivered = 5,

        /// <summary>
        /// Indicates an order currently being aborted
        /// </summary>
        Cancelling = 20,

        /// <summary>
        /// Indicates an order that has been cancelled
        /// </summary>
        Cancelled = 21,

        /// <summary>
        /// Preprocessing failed.
        /// </summary>
        PreprocessingFailed = 50,

        /// <summary>
        /// Indicates an order that processing had failed
        /// </summary>
        ProcessingFailed = 51,

        /// <summary>
        /// Indicates an order that delivery had failed
        /// </summary>
        DeliveryFailed = 52
    }
}
