/*
 * Keeps two event delegate lists and raises them with a stored sender object instead of this
 * instance. Subscribers are added and removed through lock-free compare-and-swap loops, so
 * concurrent add and remove calls do not lose each other's changes. Each On method raises only its
 * own event; nothing here makes the prepare event fire before the value-changed event, so callers
 * must call the two methods in that order.
 */
using System;


namespace Brimeto.Sdk.UI
{
    public class ValueChangedBySnapFeedbackImplementation
        : IValueChangedBySnapFeedbackEventHandler
    {
        /// <summary>
        /// Passed as the sender to every handler, so subscribers see the owning object rather than
        /// this helper.
        /// </summary>
        private readonly object _parent;

        public ValueChangedBySnapFeedbackImplementation(object obj)
        {
            _parent = obj;
        }

        private ValueChangedBySnapFeedbackEventHandler _valueChangedBySnapFeedbackEvent;
        /// <summary>
        /// The ValueChangedBySnapFeedback event is used to tell the client that the value to be edited has been changed
        /// due to user "click-snapping" etc. Clients must update the text box with the new value or risk committing the wrong value.
        /// </summary>
        public event ValueChangedBySnapFeedbackEventHandler ValueChangedBySnapFeedback
        {
            add
            {
                // Snapshot of the current list; the loop below retries until no other thread has
                // replaced the field between this read and the swap.
                ValueChangedBySnapFeedbackEventHandler valueChanged = _valueChangedBySnapFeedbackEvent;

                ValueChangedBySnapFeedbackEventHandler handler2;
                do
                {
                    handler2 = valueChanged;
                    // CompareExchange stores the combined list only if the field still holds
                    // handler2, and returns what it found; a mismatch means another add or remove
                    // won, so the loop recombines with that newer list. Delegates are immutable,
                    // so combining never alters a list that a raise is already invoking.
                    valueChanged = System.Threading.Interlocked.CompareExchange(ref _valueChangedBySnapFeedbackEvent, (ValueChangedBySnapFeedbackEventHandler)Delegate.Combine(handler2, value), handler2);
                } while ((object)valueChanged != (object)handler2);
            }
            remove
            {
                ValueChangedBySnapFeedbackEventHandler valueChanged = _valueChangedBySnapFeedbackEvent;

                ValueChangedBySnapFeedbackEventHandler handler2;
                do
                {
                    handler2 = valueChanged;
                    // Same retry loop using Delegate.Remove; removing the last handler leaves the
                    // field null, and removing one that was never added leaves the list unchanged.
                    valueChanged = System.Threading.Interlocked.CompareExchange(ref _valueChangedBySnapFeedbackEvent, (ValueChangedBySnapFeedbackEventHandler)Delegate.Remove(handler2, value), handler2);
                }
                while ((object)valueChanged != (object)handler2);
            }
        }

        private PrepareForValueChangedBySnapFeedbackEventHandler _prepareChangedBySnapFeedbackEvent;
        /// <summary>
        /// Raised before the actual ValueChangedBySnapFeedback event. A client app might intend to get the value
        /// out of a text box in that event, so OnPrepareForValueChangedBySnapFeedback is called first.
        /// </summary>
        public event PrepareForValueChangedBySnapFeedbackEventHandler PrepareForValueChangedBySnapFeedback
        {
            add
            {
                PrepareForValueChangedBySnapFeedbackEventHandler valueChanged = _prepareChangedBySnapFeedbackEvent;

                PrepareForValueChangedBySnapFeedbackEventHandler handler2;
                do
                {
                    handler2 = valueChanged;
                    valueChanged = System.Threading.Interlocked.CompareExchange(ref _prepareChangedBySnapFeedbackEvent, (PrepareForValueChangedBySnapFeedbackEventHandler)Delegate.Combine(handler2, value), handler2);
                } while ((object)valueChanged != (object)handler2);
            }
            remove
            {
                PrepareForValueChangedBySnapFeedbackEventHandler valueChanged = _prepareChangedBySnapFeedbackEvent;

                PrepareForValueChangedBySnapFeedbackEventHandler handler2;
                do
                {
                    handler2 = valueChanged;
                    valueChanged = System.Threading.Interlocked.CompareExchange(ref _prepareChangedBySnapFeedbackEvent, (PrepareForValueChangedBySnapFeedbackEventHandler)Delegate.Remove(handler2, value), handler2);
                }
                while ((object)valueChanged != (object)handler2);
            }
        }

        public void OnPrepareForValueChangedBySnapFeedback(EventArgs e)
        {
            // Reading the field once into a local means a concurrent remove cannot make it null
            // between the check and the call.
            PrepareForValueChangedBySnapFeedbackEventHandler handler = _prepareChangedBySnapFeedbackEvent;
            if (handler == null)
                return;
            handler(_parent, e);
        }

        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
        {
            // Same single read as in the prepare method, for the same reason.
            ValueChangedBySnapFeedbackEventHandler handler = _valueChangedBySnapFeedbackEvent;
            if (handler == null)
                return;
            handler(_parent, e);
        }
    }
}
