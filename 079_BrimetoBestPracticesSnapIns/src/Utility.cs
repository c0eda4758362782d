namespace Brimeto.BestPractices.SnapIns
{
    // Unit helpers of the samples.
    internal static class Utility
    {
        /// <summary>
        /// A speed in metres per second, in kilometres per hour.
        /// </summary>
        public static double Celcsmtokmh(double metresPerSecond)
        {
            return metresPerSecond * 3.6;
        }
    }
}
