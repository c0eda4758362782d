using Bentley.ECObjects.Instance;

namespace Bentley.DgnPlatform
{
    /// <summary>
    /// Monitor for events pertaining to Models
    /// </summary>
    public interface IDgnModelMonitor
    {
        /// <summary>
        /// Takes a native DgnModel pointer, so implementations need an unsafe context.
        /// </summary>
        unsafe void OnCleanup ( DgnModel* model );
    };
} //end of Bentley.DgnPlatform namespace
