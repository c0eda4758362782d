namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Input that can be typed into a text box.
    /// </summary>
    public interface IAllowTextBoxInput
    {
        /// <summary>
        /// Set when the text has changed and has not yet been parsed into a value.
        /// </summary>
        bool TextNeedsParsing { get; set; }

        bool ReadOnly { get; set; }

        /// <summary>
        /// Rewrites the text box from the current value.
        /// </summary>
        void SynchronizeTextBox();

        /// <summary>
        /// When set, Enter is accepted as input instead of confirming the dialog.
        /// </summary>
        bool AllowEnterAsInputKey { get; set; }

        string ClientAreaText { get; set; }

        void SelectAll();
    }
}
