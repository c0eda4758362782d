using System;
using System.Net.Http;

namespace Brimeto.MonSol.HttpApiClient.Extensions
{
    public static class HttpRequestExtensions
    {
        /// <summary>
        /// SetTimeout and GetTimeout must share this key in request.Properties.
        /// </summary>
        private static string TimeoutPropertyKey = "RequestTimeout";

        /// <summary>
        /// Set the timeout inside the http request
        /// </summary>
        /// <param name="request"><see cref="HttpRequestMessage"/></param>
        /// <param name="timeout"><see cref="TimeSpan"/></param>
        public static void SetTimeout(this HttpRequestMessage request, TimeSpan? timeout)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            // Storing null overwrites any earlier timeout, and GetTimeout then returns null.
            request.Properties[TimeoutPropertyKey] = timeout;
        }

        /// <summary>
        /// Get the timeout from the http request
        /// </summary>
        /// <param name="request"><see cref="HttpRequestMessage"/></param>
        /// <returns><see cref="TimeSpan"/> if set otherwise null</returns>
        public static TimeSpan? GetTimeout(this HttpRequestMessage request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            // A boxed non-null TimeSpan? tests as TimeSpan, while a stored null or a value of
            // another type gives null.
            if (request.Properties.TryGetValue(TimeoutPropertyKey, out object value) && value is TimeSpan)
            {
                return (TimeSpan)value;
            }

            return null;
        }
    }
}
