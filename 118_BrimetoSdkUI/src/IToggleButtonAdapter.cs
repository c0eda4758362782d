using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The adapter for a toggle button; IsChecked may be null only in the undetermined state, so
    /// IsThreeState governs whether null is reachable.
    /// </summary>
    public interface IToggleButtonAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable, IHaveContent
    {
        /// <summary>
        /// Gets or sets to indicate that whether this toggle button is checked.
        /// Null means undetermined.
        /// </summary>
        bool? IsChecked { get; set; }

        /// <summary>
        /// Gets or sets IsThreeState
        /// </summary>
        bool IsThreeState { get; set; }
        /// <summary>
        /// Invoked when the button becomes checked or unchecked.
        /// </summary>
        Action OnCheckedAction { get; set; }
        Action OnUnCheckedAction { get; set; }

    }
}
