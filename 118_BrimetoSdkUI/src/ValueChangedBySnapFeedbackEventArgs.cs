/*
 * Event payload carrying one untyped object, fixed at construction and only readable afterwards
 * through Data.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public partial class ValueChangedBySnapFeedbackEventArgs : EventArgs
    {
        private readonly object data;

        public ValueChangedBySnapFeedbackEventArgs(object Data)
        {
            this.data = Data;
        }

        public object Data
        {
            get
            {
                return this.data;
            }
        }
    }
}
