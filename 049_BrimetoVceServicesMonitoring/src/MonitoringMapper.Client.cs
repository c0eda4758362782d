namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    /// The mapper's members the cloud client calls.
    /// </summary>
    public partial class MonitoringMapper
    {
        /// <summary>
        /// Turns a failed call to the monitoring service into the exception callers handle: the
        /// same status code, with the message naming the operation that failed.
        /// </summary>
        public static System.Exception TranslateException(Brimeto.MonSol.HttpApiClient.Exceptions.ApiCallException exception, string operationName)
        {
            return new Brimeto.MonSol.HttpApiClient.Exceptions.ApiCallException(exception.StatusCode, $"{operationName}: {exception.Message}");
        }

        /// <summary>
        /// A time stamp (UTC, to the second) that the web links carry so the browser does not
        /// show a cached page.
        /// </summary>
        public static string CreateWebVersionTimestamp()
        {
            return System.DateTime.UtcNow.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
