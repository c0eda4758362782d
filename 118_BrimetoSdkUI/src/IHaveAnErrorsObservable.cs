using System;
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Exposes an observable of errors keyed by name.
    /// </summary>
    public interface IHaveAnErrorsObservable
    {
        /// <summary>
        /// Each emission pairs a key name with its current error messages.
        /// </summary>
        IObservable<KeyValuePair<string, string[]>> ErrorsObservable { get; }
    }
}
