namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// Factory class for allocating spell check UI control objects.
    /// </summary>
    public static class DgnSpellCheckUIFactory
    {
        /// <summary>
        /// Allocate an instance of the spell checking UI control.
        /// </summary>
        public static DgnSpellCheckUIBase Create(IDgnSpellCheckUIHost b)
        {
            // Callers get the abstract type only, so the concrete control can change without
            // touching them; the host is passed through unchecked.
            return new DgnSpellCheckUIControl(b);
        }
    }
}
