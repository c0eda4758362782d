using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Enumerates the options to show in the command tool.
    /// </summary>
    public enum CommandToolSize
    {
        /// <summary>
        /// Viewpane default size.
        /// </summary>
        Default,
        /// <summary>
        /// Show image only.
        /// </summary>
        ImageOnly,
        /// <summary>
        /// Show the normal command tool.
        /// </summary>
        Normal,
        /// <summary>
        /// Show a large command tool.
        /// </summary>
        Large
    }
}
