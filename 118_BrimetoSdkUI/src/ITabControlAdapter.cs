using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The adapter for a tab control; SelectedIndex indexes into Items, so it must stay within the
    /// item count.
    /// </summary>
    public interface ITabControlAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        /// <summary>
        /// Gets or sets a value indicating the selected tab by index.
        /// </summary>
        int SelectedIndex { get; set; }

        /// <summary>
        /// Gets All the tabs,
        /// </summary>
        IUIElementAdapter[] Items { get; }

        /// <summary>
        /// Gets the tab strip placement.
        /// </summary>
        CuiDock TabStripPlacement { get; }

        /// <summary>
        /// Gets or sets the action invoked when the selection changes.
        /// </summary>
        Action OnSelectionChangedAction { get; set; }
    }
}
