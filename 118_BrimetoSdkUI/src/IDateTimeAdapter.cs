using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// DateTimePicker for the SDK. 
    /// Exposed to user via the NewDateTime struct.
    /// </summary>
    public interface IDateTimeAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        /// <summary>
        /// Sets the label next to the DateTime.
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
    }
}
