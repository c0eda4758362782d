using Newtonsoft.Json;
using System;

namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object representing information about Regions.
    /// </summary>
    public class Region
    {
        /// <summary>
        /// Gets or sets the region location/code.
        /// </summary>
        [JsonProperty(PropertyName = "sdsRegionCode")]
        public string Location { get; set; }
        /// <summary>
        /// Gets or sets the region base URL.
        /// </summary>
        [JsonProperty(PropertyName = "sdsBaseUrl")]
        public Uri BaseUrl { get; set; }
    }

    /// <summary>
    /// The global region record for a project, read with camel-case names such as sdsRegionCode and
    /// sdsBaseUrl.
    /// </summary>
    public class ScanDataProjectRegion
    {
        public string SdsRegionCode { get; set; }
        /// <summary>
        /// Used as the base URI for project-scoped requests, so it must be absolute.
        /// </summary>
        public Uri SdsBaseUrl { get; set; }
        public string FeaturesUrl { get; set; }
        public string ConnectUrl { get; set; }
        public string ConnectRegion { get; set; }
    }
}
