namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Specifies the alignment of a text relative to a point.
    /// </summary>
    public enum StringAlignment
    {
        /// <summary>
        /// Text is aligned towards the beginning e.g. for left-to-right languages
        /// like English, this means the left side of the text
        /// </summary>
        Near = 0,

        /// <summary>
        /// The text is centered between the point
        /// </summary>
        Center = 1,

        /// <summary>
        /// Text is aligned towards the end, e.g. for left-to-right languages
        /// like English, this means the right side of the text
        /// </summary>
        Far = 2
    }
}
