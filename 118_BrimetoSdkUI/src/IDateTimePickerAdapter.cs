using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// DateTimePicker for the SDK. 
    /// Exposed to user via the NewDateTimePicker struct.
    /// </summary>
    public interface IDateTimePickerAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        /// <summary>
        /// Sets the label next to the DateTimePicker.
        /// </summary>
        string Label { get; set; }
        
        /// <summary>
        /// Gets or Sets the Time portion of the DateTimePicker.
        /// </summary>
        DateTime DateTimeUtc { get; set; }

        /// <summary>
        /// Gets or Sets the minimum date that can be selected.
        /// </summary>
        DateTime? MinDateUtc { get; set; }

        /// <summary>
        /// Gets or Sets the maximum date that can be selected.
        /// </summary>
        DateTime? MaxDateUtc { get; set; }

        /// <summary>
        /// Gets or sets the action to perform when the DateTimePicker changes.
        /// </summary>
        Action OnChange { get; set; }

        /// <summary>
        /// Gets or Sets whether the DateTimePicker should show seconds for time selection.
        /// </summary>
        bool ShowSeconds { get; set; }

        /// <summary>
        /// Gets or set whether the DateTimePicker should allow text input via keyboard.
        /// </summary>
        bool AllowTextInput { get; set; }

        /// <summary>
        /// Gets or Sets if the Date and Time picker should show a spinner control on the edit box.
        /// </summary>
        bool ShowButtonSpinner { get; set; }
    }
}
