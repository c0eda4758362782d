namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Custom platform input control.
    /// </summary>
    public interface ICustomControl
    {
        /// <summary>
        /// Sets the focus on this control.
        /// </summary>
        bool Focus();
        /// <summary>
        /// Gets the icon tool tip.
        /// </summary>
        string IconToolTip { get; }
        /// <summary>
        /// Gets or sets the input method.
        /// </summary>
        InputMethod InputMethod { get; set; }
        /// <summary>
        /// Occurs when value changed.
        /// </summary>
        event ValueChangedEventHandler ValueChanged;
        /// <summary>
        /// Occurs when error message event.
        /// </summary>
        event ErrorMessageEventHandler ErrorMessageEvent;
        /// <summary>
        /// Gets or sets the status message.
        /// </summary>
        string StatusMessage { get; set; }
        /// <summary>
        /// Gets or sets the status warning message.
        /// </summary>
        string StatusWarningMessage { get; set; }
        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        bool IsValid { get; }
        /// <summary>
        /// Invokes an On Value Changed event.
        /// </summary>
        /// <param name="e">The <see cref="ValueChangedEventArgs"/> instance containing the event data.</param>
        void OnValueChanged(ValueChangedEventArgs e);
        /// <summary>
        /// Gets the platform result of this control.
        /// </summary>
        string GetFormattedValue();
    }
} 
