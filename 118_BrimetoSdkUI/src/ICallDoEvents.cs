using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Application specific DoEvents interface
    /// </summary>
    public interface ICallDoEvents
    {
        /// <summary>
        /// Yield the application while performign a long operation.
        /// </summary>
        void DoEvents();
    }
}
