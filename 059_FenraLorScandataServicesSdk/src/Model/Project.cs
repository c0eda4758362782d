namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object representing information about Projects.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the display name of the project.
        /// This does not have any restrictions, and it could be the same as the name of another project.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has tenancy.
        /// </summary>
        public bool HasTenancy { get; set; }

        /// <summary>
        /// Gets or sets the connect region code to which this project is attached.
        /// </summary>
        public string ConnectRegion { get; set; }
    }


    /// <summary>
    /// An object containing information about the project Storage Space quota.
    /// </summary>
    public class ProjectQuota
    {
        /// <summary>
        /// Gets or sets the quota unit of the project storage space.
        /// </summary>
        public double Unit { get; set; }

        /// <summary>
        /// Gets or sets the total quota of the project storage space.
        /// </summary>
        public double Total { get; set; }

        /// <summary>
        /// Gets or sets the used quota of the project storage space.
        /// </summary>
        public double Used { get; set; }

        /// <summary>
        /// Gets or sets the remaining quota of the project storage space.
        /// </summary>
        public double Remaining { get; set; }

        /// <summary>
        /// Gets or sets the percentage of storage quota used.
        /// </summary>
        public double PercentUsed { get; set; }
    }
}
