namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This interface is used to parsing text. Override ParseText function to determine the type to parse, e.g. Coordinate type.
    /// ITabularCoordinateEditControl and IStreamingCoordinateEditControl inherit this interface.
    /// </summary>
    public interface ISupportTextBoxInput
    {
        /// <summary>
        /// Gets a value to indicate whether the textbox need parsing or not.
        /// </summary>
        bool IsParser { get; }

        /// <summary>
        /// Call this method to parsing text in the textbox.
        /// </summary>
        void ParseText();

        /// <summary>
        /// Update the text to display, having precision.
        /// </summary>
        void UpdateDisplay();
    }
}
