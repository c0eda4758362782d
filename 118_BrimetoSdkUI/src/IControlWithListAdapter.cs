using System;
using System.Collections;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// UI element adapter with list support.
    /// This platform interface is used for comboboxes.
    /// </summary>
    /// <seealso cref="Brimeto.Sdk.UI.IUIElementAdapter" />
    /// <seealso cref="Brimeto.Sdk.UI.IHaveMarginConfig" />
    /// <seealso cref="Brimeto.Sdk.UI.IHandleLoadedAndUnloaded" />
    /// <seealso cref="Brimeto.Sdk.UI.IMouseEventAdapter" />
    /// <seealso cref="Brimeto.Sdk.UI.IFocusable" />
    public interface IControlWithListAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        /// <summary>
        /// Gets or sets the on drop down action.
        /// </summary>
        Action OnDropDownAction { get; set; }
        /// <summary>
        /// Gets or sets the action to invoke when the drop-down is closed.
        /// </summary>
        Action OnDropDownClosedAction { get; set; }
        /// <summary>
        /// Gets or sets the on selection change committed action.
        /// </summary>
        Action OnSelectionChangeCommittedAction { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the items are sorted.
        /// </summary>
        bool Sorted { get; set; }
        /// <summary>
        /// Gets or sets the index of the selected.
        /// </summary>
        int SelectedIndex { get; set; }
        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        object SelectedItem { get; set; }
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        string Text { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this control is enabled.
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Gets or sets the on selected index changed action.
        /// </summary>
        Action OnSelectedIndexChangedAction { get; set; }
        /// <summary>
        /// Gets or sets the on space bar pressed action.
        /// </summary>
        Action OnSpaceBarPressedAction { get; set; }

        /// <summary>
        /// Gets or sets the on key up action.
        /// </summary>
        /// <value>
        /// The on key up action.
        /// </value>
        Action OnKeyUpAction { get; set; }

        /// <summary>
        /// Gets the items.
        /// </summary>
        IList Items { get; }
        /// <summary>
        /// Gets a value indicating whether the list is displayed.
        /// </summary>
        bool ListDisplayed { get; }
    }
} 
