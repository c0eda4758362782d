namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object representing an ingestion of a pointcloud.
    /// </summary>
    public class Ingestion
    {
        /// <summary>
        /// Gets or sets the object identiffier. This is representable as a UUID value.
        /// </summary>
        public string Id { get; set; }
        
        /// <summary>
        /// Gets or sets the status of the ingestion.
        /// </summary>
        public string Status { get; set; }
    }
}
