namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Enum type for the possible report delivery methods.
    /// </summary>
    public enum DeliveryMethod
    {
        /// <summary>
        /// No explicit values are given, so Email is 0 and Download is 1; reordering the members
        /// changes what existing clients send and receive.
        /// </summary>
        Email,
        Download
    }
}
