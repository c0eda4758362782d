using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Client services for the Run View Entity Highlighting.
    /// </summary>
    public interface IHighlightingService
    {
        /// <summary>
        /// Highlighting Start/Stop.
        /// </summary>
        bool IsHighlighting { get; set; }

        /// <summary>
        /// Sets the highlight action.
        /// </summary>
        void SetHighlightAction(System.Action<Brimeto.Sdk.Interfaces.IHighlightBag> highlightAction);

        /// <summary>
        /// Returns the currently configured highlighting color.
        /// </summary>
        System.Drawing.Color HighlightColor { get; }
    }
}
