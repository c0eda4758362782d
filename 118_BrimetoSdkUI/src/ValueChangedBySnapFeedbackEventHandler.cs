using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Raised when a value is changed by snap feedback.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ValueChangedBySnapFeedbackEventHandler(object sender, ValueChangedBySnapFeedbackEventArgs e);

    /// <summary>
    /// SnapChanged is None unless the sender sets it.
    /// </summary>
    public partial class ValueChangedBySnapFeedbackEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to None until the sender sets it.
        /// </summary>
        public ManualSnapChange SnapChanged { get; set; } = ManualSnapChange.None;
    }
}
