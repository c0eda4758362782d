using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Command that Expresses that it wants to record a list of options gallery.
    /// </summary>
    public interface IGalleryOptionCommand
    {
        /// <summary>
        /// Gets the keys that are used to record
        /// </summary>
        IList<string> OptionKeys { get; }
    }
}
