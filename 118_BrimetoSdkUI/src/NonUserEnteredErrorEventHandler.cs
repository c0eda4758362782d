using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Carries the reason an operation failed without user input.
    /// </summary>
    public class NonUserEnteredErrorOccurredEventArgs : EventArgs
    {
        /// <summary>
        /// This property is used to provide human readable error text as to why the CGO or other
        /// non-user interface method fails. This is intended as English text only and not intended for internalization
        /// </summary>
        public string ErrorReason { get; private set; }
        /// <summary>
        /// The reason is set once here; the setter is private.
        /// </summary>
        public NonUserEnteredErrorOccurredEventArgs(string reason)
        {
            // The reason string is stored as given, even when it is null.
            ErrorReason = reason;
        }
    }
    /// <summary>
    /// This event handler is called in CGOs when an exception or error is encountered in a
    /// non-input method (like React,Produce,ReverseProduce, etc.)
    /// </summary>
    /// <param name="sender">The producing object</param>
    /// <param name="e">Error information</param>
    public delegate void NonUserEnteredErrorEventHandler(object sender,
        NonUserEnteredErrorOccurredEventArgs e);
}
