namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object representing a pointcloud creation request.
    /// </summary>
    public class PointcloudCreationRequest
    {
        /// <summary>
        /// Gets or sets the display name of the pointcloud (This does not have any restrictions, and it could be the same of another pointcloud).
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the coordinate reference system (CRS), in order to assign reference for pointcloud data.
        /// </summary>
        public Crs CRS { get; set; }
    }
}
