namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object encapsulating request for project SDS tenancy creation.
    /// </summary>
    public class ProjectTenancyCreationRequest
    {
        /// <summary>
        /// Gets or sets the project identifier.
        /// </summary>
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or sets the project location where the data storage will be created.
        /// </summary>
        public string ProjectLocation { get; set; }
    }
}
