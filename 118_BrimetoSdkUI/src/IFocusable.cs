using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Indicates the ability to Focus/Defocus to a control.
    /// </summary>
    public interface IFocusable
    {
        /// <summary>
        /// Sets the focus to a control.
        /// </summary>
        bool Focus();

        /// <summary>
        /// Indicates whether a control has focus.
        /// </summary>
        bool Focused { get; }

        /// <summary>
        /// Gets or sets the action for 'GotFocus'.
        /// </summary>
        System.Action OnGotFocusAction { get; set; }

        /// <summary>
        /// Gets or sets the action for 'LostFocus'.
        /// </summary>
        System.Action OnLostFocusAction { get; set; }

    }
}
