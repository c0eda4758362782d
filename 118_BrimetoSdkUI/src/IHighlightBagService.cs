using System;
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provides an Observable onto the highlight bags that the client has configured to listen to.
    /// </summary>
    public interface IHighlightBagService : IEnumerable<IHighlightBag>
    {
        /// <summary>
        /// Emits each highlight bag as it becomes available; the service can also be enumerated for
        /// the bags it holds.
        /// </summary>
        IObservable<IHighlightBag> HighlightBagObservable { get; }
    }
}
