using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// GUIDs for accessing the Display Windows.
    /// </summary>
    public interface IDisplayWindow 
    {
        /// <summary>
        /// Gets the Run View GUID.
        /// </summary>
        Guid HoopsRunViewGUID { get; }
        /// <summary>
        /// Gets the Run View MX7 GUID.
        /// </summary>
        Guid HoopsRunViewMx7GUID { get; }
        /// <summary>
        /// Gets the Station View GUID.
        /// </summary>
        Guid HoopsStationViewGUID { get; }
        /// <summary>
        /// Gets the Aerial Station View GUID.
        /// </summary>
        Guid HoopsAerialStationViewGUID { get; }
        /// <summary>
        /// Gets the Plan View GUID.
        /// </summary>
        Guid HoopsPlanViewGUID { get; }
    }
}
