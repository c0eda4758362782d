using System;
using System.Collections.Generic;

namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An error response object containing additional details of a service error.
    /// </summary>
    public class ErrorContent
    {
        /// <summary>
        /// Gets or sets the type of the error.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the title of the error.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the status of the error.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Gets or sets the detail of the error.
        /// </summary>
        public string Detail { get; set; }

        /// <summary>
        /// Gets or sets the set of errors detail.
        /// </summary>
        public IEnumerable<ErrorInfo> Errors { get; set; }
    }

    /// <summary>
    /// One entry of the Errors list in an ErrorContent response.
    /// </summary>
    public class ErrorInfo
    {
        /// <summary>
        /// Gets or sets the type of the error.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the title of the error.
        /// </summary>
        public string Title { get; set; }
    }

}
