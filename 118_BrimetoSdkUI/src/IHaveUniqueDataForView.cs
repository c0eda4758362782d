namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Allows applications to store UniqueDataForView. Used extensively in 3D eXchange Pro SDK.
    /// </summary>
    public interface IHaveUniqueDataForView
    {
        /// <summary>
        /// Gets or Sets the UniqueDataForView.
        /// </summary>
        object UniqueDataForView { get; set; }
    }
}
