namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Defines how the text is processed and drawn
    /// </summary>
    public enum TextMode
    {
        /// <summary>
        /// Line breaks are ignored and the text is treated as one block. Lines
        /// are formatted so as to have as much as text as fit into one line
        /// </summary>
        singlepoint = 0,

        /// <summary>
        /// A new line is taken as one deliminator, and the text is then broken into two blocks.
        /// e.g.
        ///   "line 1 is short"
        ///   "but line 2 is a lot longer and gets split across three"
        /// </summary>
        doublepoint = 1,

        /// <summary>
        /// Each line of text is treated as a separated line. Break \n\r are processed.
        /// e.g.
        ///   "line 1 is short"
        ///   "line 2 is long but breaks between words"
        /// </summary>
        triplepoint = 2
    }
}
