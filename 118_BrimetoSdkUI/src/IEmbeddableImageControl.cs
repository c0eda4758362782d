namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// An embedded control which wishes to have an image associated with it 
    /// in the Embedded Control Grid should implement this interface.
    /// </summary>
    public interface IEmbeddableImageControl
    {
        /// <summary>
        /// Gets or sets a boolean whether the image should be shown or not.
        /// </summary>
        bool ShowAlternativeImage { get; set; }

        /// <summary>
        /// Gets or sets the alternative image.
        /// </summary>
        Sdk.UserInterfaces.IRasterBitmap AlternativeImage { get; set; }

        /// <summary>
        /// Gets or sets the text shown on the image.
        /// </summary>
        string AlternativeImageText { get; set; }
    }
}
