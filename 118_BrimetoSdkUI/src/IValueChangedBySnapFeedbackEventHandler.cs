/*
 * Exposes two snap-feedback events: one to prepare for a change and one when the value changes.
 */
namespace Brimeto.Sdk.UI
{
    public interface IValueChangedBySnapFeedbackEventHandler
    {
        event ValueChangedBySnapFeedbackEventHandler ValueChangedBySnapFeedback;
        event PrepareForValueChangedBySnapFeedbackEventHandler PrepareForValueChangedBySnapFeedback;
    }
}
