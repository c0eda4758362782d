namespace Brimeto.MonSol.ClientLib.Constants
{
    /// <summary>
    /// Settings shared by service calls.
    /// </summary>
    public static class MonitoringCloudSettings
    {
        /// <summary>
        /// The requests processed in parallel must be limited to avoid potnetial timeouts.
        /// If there are spikes in level of concurrent requests, use this setting to control how many requests are processed at same time.
        /// Other paralleled requests will just wait until their turn comes.
        /// </summary>
        public const int MaxDegreeOfParallelism = 6;
    }
}
