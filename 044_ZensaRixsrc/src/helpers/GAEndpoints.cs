/*
 * Fixed host, paths and identifiers used to build Measurement Protocol requests.
 */
namespace ZensaRix.src.helpers
{
    public static class GAEndpoints
    {
        public const string Host =  "https://www.google-analytics.com";
        public static readonly string Collect = "/mp/collect";
        /// <summary>
        /// string.Format in the GA4 data source puts the measurement id in {0} and the API secret
        /// in {1}.
        /// </summary>
        public static readonly string CollectGA4 = "/mp/collect?measurement_id={0}&api_secret={1}";
        public static readonly string Debug = "/debug/collect";
        public static readonly string Batch = "/batch";
        public static readonly string TrackingID = "YOUR_TRACKING_ID";
        public static readonly string MeasurementID = "YOUR_MEASUREMENT_ID"; // v4
        public static readonly string ApiKey = "YOUR_API_SECRET"; // v4
    }
}
