using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// ITimeStampedView provides interface to get view modified time.
    /// </summary>
    public interface ITimeStampedView
    {
        /// <summary>
        /// Gets view modified time.
        /// </summary>
        DateTime ViewModifiedTime { get; }
    }
}
