namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Command tool properties.
    /// </summary>
    public interface ICommandToolProperties
    {
        /// <summary>
        /// Gets or sets the tool tip title.
        /// </summary>
        string ToolTipTitle { get; set; }
        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        string Caption { get; set; }
        /// <summary>
        /// Gets or sets the tool tip formatted text.
        /// </summary>
        string ToolTipTextFormatted { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this tool is enabled.
        /// </summary>
        bool Enabled { get; set; }
    }
} 
