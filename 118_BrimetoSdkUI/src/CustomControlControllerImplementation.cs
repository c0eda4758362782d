/*
 * Gives controllers a shared ICustomControl implementation built around a wrapped control object.
 * It reports focus changes to CustomControlEvents and raises ValueChanged and ErrorMessageEvent
 * with the wrapped control as sender. Error and warning text is kept only in the optional
 * IDisplayStatus, so StatusMessage, StatusWarningMessage and IsValid all read from it. With no
 * display, those getters return null and IsValid is true. Setting either status property to null
 * or empty clears errors and warnings together.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Sdk.UI
{
    // These are a set of common features for controller implementations.
    // These don't modify the behavior of the control, but make it easier
    // to support the features on the SnapIn/CAKE side.
    public class CustomControlControllerImplementation : ICustomControl
    {
        #region Constructor
        public CustomControlControllerImplementation(object control, string controlName, Func<string> tooltip, IFocusable focusable, IDisplayStatus statusDisplay)
        {
            this.controlObject = control;
            this.controlName = controlName;
            IconToolTipFunc = tooltip;
            this.focusControl = focusable;
            this.statusDisplay = statusDisplay;

            if (focusControl != null)
            {
                // The tooltip is read when focus changes, not at construction, so each
                // notification carries the tooltip text current at that moment.
                focusControl.OnGotFocusAction += () => CustomControlEvents.ActiveControlChanged(new CustomControlEvents.ActiveControlInfo(this.controlName, IconToolTip), true);
                focusControl.OnLostFocusAction += () => CustomControlEvents.ActiveControlChanged(new CustomControlEvents.ActiveControlInfo(this.controlName, IconToolTip), false);
            }
        }
        private object controlObject;
        private string controlName;
        private IFocusable focusControl;
        private IDisplayStatus statusDisplay;
        private Func<string> IconToolTipFunc;
        #endregion

        #region ICustomControl Implementation
        public InputMethod InputMethod { get; set; }

        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Called when the value changes from any direction.
        /// </summary>
        /// <param name="e"></param>
        public void OnValueChanged(ValueChangedEventArgs e)
        {
            // Update the Input Method for the value
            InputMethod = e.Cause;

            // Dispatch the ValueChanged event
            var valueChanged = ValueChanged;
            // Copying the event to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            if (valueChanged != null)
            {
                valueChanged(controlObject, e);
            }

            // Update any status warnings
            if (string.IsNullOrEmpty(statusDisplay?.WarningMessage) == false)
                statusDisplay?.SetWarning(statusDisplay.WarningMessage);

            // After the handlers run, any error still held by the display is set on it again, as
            // the warning is just above. With no display, both checks see null and nothing
            // happens.
            if (string.IsNullOrEmpty(statusDisplay?.ErrorMessage) == false)
                statusDisplay?.SetError(statusDisplay.ErrorMessage);
        }

        public string GetFormattedValue()
        {
            // Holds no value of its own, so the formatted value is always an empty string.
            return String.Empty;
        }

        public string IconToolTip
        {
            get
            {
                // A missing function and a function that returns null both end up as an empty
                // string, so IconToolTip never returns null.
                var result = IconToolTipFunc?.Invoke();
                if (result == null)
                    result = string.Empty;
                return result;
            }
        }

        public bool Focus()
        {
            // Returns false when no focusable was supplied.
            return focusControl?.Focus() ?? false;
        }

        private void _clearStatusMessage()
        {
            statusDisplay?.ClearErrorsAndWarnings();
        }

        private void _setStatusMessage(string message)
        {
            statusDisplay?.SetError(message);
            // Errors and warnings both raise ErrorMessageEvent with the same message, so that
            // event alone cannot tell a warning from an error.
            _setErrorMessage(message);
        }

        private void _setStatusWarningMessage(string message)
        {
            statusDisplay?.SetWarning(message);
            _setErrorMessage(message);
        }

        public event ErrorMessageEventHandler ErrorMessageEvent;

        private void _setErrorMessage(string message)
        {
            if (ErrorMessageEvent != null)
                ErrorMessageEvent(controlObject, new ErrorMessageEventArgs(message));
        }

        public string StatusMessage
        {
            get
            {
                return statusDisplay?.ErrorMessage;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    _clearStatusMessage();
                else
                    _setStatusMessage(value);
            }
        }

        public string StatusWarningMessage
        {
            get
            {
                // This reads the warning message.
                return statusDisplay?.WarningMessage;
            }
            set
            {
                // Clearing a warning also clears any error, because the display clears both at
                // once.
                if (string.IsNullOrEmpty(value))
                    _clearStatusMessage();
                else
                    _setStatusWarningMessage(value);
            }
        }

        public bool IsValid
        {
            // Only the error text decides validity; a warning alone leaves the control valid.
            get { return string.IsNullOrEmpty(statusDisplay?.ErrorMessage); }
        }
        #endregion   
    }
}
