using System;

namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object encapsulating a tileset entity available in a pointcloud.
    /// </summary>
    public class Tileset
    {
        /// <summary>
        /// Gets or sets the tileset id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the display format: either intensity or colour.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets the display format version.
        /// </summary>
        public string FormatVersion { get; set; }

        /// <summary>
        /// Gets or sets the tileset status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the explicitly defined root URL: The URL pattern will be : https://sds.host/sds/projects/{projectId}/pointclouds/{pointcloudId}/tilesets/{tilesetId}/tileset.
        /// </summary>
        public Uri RootUrl { get; set; }
    }
}
