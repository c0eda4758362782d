namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object representing pointcloud entity of scan data and tilesets.
    /// </summary>
    public class Pointcloud
    {
        /// <summary>
        /// Gets or sets the object identifier. This is representable as a UUID value.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the display name of the pointcloud (This does not have any restrictions, and it could be the same of another pointcloud).
        /// </summary>
        public string Name { get; set; }


    }
}
