/*
 * Maps a stack name to its fixed base URI and, when a region is named, asks that stack's API for
 * its region list to find the region's own base URL. Stack names match exactly and
 * case-sensitively against the five constants, and the stack lookups return null for anything
 * else, including null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    public static class APIUris
    {
        // Stack constants
        public const string LOCAL = "LOCAL";
        public const string DEV = "DEV";
        public const string QA = "QA";
        public const string STAG = "STAG";
        public const string PROD = "PROD";

        private static readonly Uri LocalUri = new Uri("http://localhost:7224/");
        private static readonly Uri DevUri = new Uri("https://dev-api.scandata.example");
        private static readonly Uri QaUri = new Uri("https://qa-api.scandata.example");
        private static readonly Uri StageUri = new Uri("https://stage-api.scandata.example");
        private static readonly Uri ProdUri = new Uri("https://api.scandata.example");

        /// <summary>
        /// Returns a one-entry dictionary keyed by a lowercase label, e.g. "STAG" gives {"stage":
        /// StageUri}, while "dev" gives null because Equals is ordinal.
        /// </summary>
        public static IDictionary<string, Uri> GetAPIRegionUris(string stack)
        {
            if (string.IsNullOrEmpty(stack))
                return null;

            if (stack.Equals(APIUris.LOCAL))
                return new Dictionary<string, Uri>() { { "local", LocalUri } };

            if (stack.Equals(APIUris.DEV))
                return new Dictionary<string, Uri>() { { "dev", DevUri } };

            if (stack.Equals(APIUris.QA))
                return new Dictionary<string, Uri>() { { "qa", QaUri } };

            if (stack.Equals(APIUris.STAG))
                return new Dictionary<string, Uri>() { { "stage", StageUri } };

            if (stack.Equals(APIUris.PROD))
                return new Dictionary<string, Uri>() { { "prod", ProdUri } };

            return null;
        }

        /// <summary>
        /// With a region, reads global/regions from the stack URI and returns the match's
        /// SdsBaseUrl, or null when nothing matches or the body is empty.
        /// </summary>
        public static Uri GetAPIUri(string stack, string region = null)
        {
            var uri = APIUris.GetUriForStack(stack);

            if (string.IsNullOrEmpty(region)) return uri;

            var httpClient = new BasicRESTHttpClient(new ClientOptions
                {
                    BaseUri = uri
                });

            // Task.Run keeps the blocking GetResult off the caller's synchronization context, and
            // GetResult rethrows the call's own exception, such as a status error, not an
            // AggregateException.
            var allRegions = Task.Run(() => httpClient.GetItem<IEnumerable<ScanDataProjectRegion>>(new Uri("global/regions", UriKind.Relative)))
                .ConfigureAwait(false).GetAwaiter().GetResult();
            // ConnectRegion is tried only when no SdsRegionCode equals the region.
            var regionInfo = allRegions?.FirstOrDefault(m => m.SdsRegionCode == region) ??
                             allRegions?.Where(a => a.ConnectRegion == region).FirstOrDefault();

            return regionInfo == null ? null : regionInfo.SdsBaseUrl;
        }

        private static Uri GetUriForStack(string stack)
        {
            switch (stack)
            {
                case LOCAL:
                    return LocalUri;
                case DEV:
                    return DevUri;
                case QA:
                    return QaUri;
                case STAG:
                    return StageUri;
                case PROD:
                    return ProdUri;
                default:
                    return default;
            }
        }
    }
}
