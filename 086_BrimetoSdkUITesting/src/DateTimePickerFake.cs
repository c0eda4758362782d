/*
 * Focusable date and time picker fake whose settings, including the UTC value and optional bounds,
 * are plain properties.
 */
using System;

namespace Brimeto.Sdk.UI.Testing
{
    public class DateTimePickerFake : FocusableUIElementAdapterFake, IDateTimePickerAdapter
    {
        public DateTimePickerFake(UiElementFocusManager focusManager) : base(focusManager) { }
        public string Label { get; set; }
        public DateTime DateTimeUtc { get; set; }
        public DateTime? MinDateUtc { get; set; }
        public DateTime? MaxDateUtc { get; set; }
        public bool ShowSeconds { get; set; }
        public bool AllowTextInput { get; set; }
        public bool ShowButtonSpinner { get; set; }
        /// <summary>
        /// Nothing in this class invokes OnChange; it only stores the handler.
        /// </summary>
        public Action OnChange { get; set; }
    }
}
