/*
 * Settings for the HTTP clients: null Retries means no retry handler, zero timespans mean
 * defaults, and BaseUri starts at DEV.
 */
using System;

namespace FenraLor.ScandataServices.Sdk
{
    public class ClientOptions
    {
        public int? Retries { get; set; }

        public string UserAgent { get; set; }

        public Uri BaseUri { get; set; } = APIUris.GetAPIUri(APIUris.DEV);

        public TimeSpan CommandTimeout { get; set; } = TimeSpan.Zero;

        public TimeSpan RetryInterval { get; set; } = TimeSpan.Zero;
    }
}
