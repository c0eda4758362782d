using System;

namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object encapsulating a preview image.
    /// </summary>
    public class Preview
    {
        /// <summary>
        /// Gets or sets the preview identifier.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the type of the preview image (horizontal/vertical).
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the preview image format (png/jpeg).
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets the preview image download URL.
        /// </summary>
        public Uri DownloadUrl { get; set; }
    }
}
