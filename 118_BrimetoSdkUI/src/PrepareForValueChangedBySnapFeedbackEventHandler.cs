/*
 * A plain sender-and-EventArgs handler for the prepare-for-snap-feedback-change event.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public delegate void PrepareForValueChangedBySnapFeedbackEventHandler(object sender, EventArgs e);
}
