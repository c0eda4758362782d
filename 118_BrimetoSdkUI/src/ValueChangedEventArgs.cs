/*
 * Event payload recording which InputMethod caused a value change; the cause is set once by the
 * constructor and exposed read-only.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public class ValueChangedEventArgs : EventArgs
    {
        private InputMethod cause;

        public ValueChangedEventArgs(InputMethod causeOfChange)
        {
            this.cause = causeOfChange;
        }

        public InputMethod Cause
        {
            get
            {
                return this.cause;
            }
        }
    }
}
