using System;

namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// Information which is used to upload a file to the storage container.
    /// </summary>
    public class UploadParameters
    {
        /// <summary>
        /// Container URI.
        /// </summary>
        public Uri ContainerUri { get; set; }

        /// <summary>
        /// SAS Token.
        /// </summary>
        public string SASToken { get; set; }

        /// <summary>
        /// A directory under the container which can contains the targetted files.
        /// </summary>
        public string RelativeDirectory { get; set; }
    }
}
