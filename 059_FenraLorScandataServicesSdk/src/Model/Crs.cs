namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// An object encapsulating a coordinate reference system (CRS), in order to assign reference for pointcloud data.
    /// </summary>
    public class Crs
    {
        /// <summary>
        /// Gets or sets the available format is WKT only at this stage.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets the string representation of CRS. This would take the form of a well-known text string, for example:
        /// "PROJCS[\"OSGB 1936 / British National Grid\",GEOGCS[\"OSGB 1936\",DATUM[\"OSGB_1936\",SPHEROID[\"Airy 1830\",6377563.396,299.3249646, AUTHORITY[\"EPSG\",\"7001\"]],TOWGS84[446.448,-125.157,542.06,0.15,0.247,0.842, -20.489],AUTHORITY[\"EPSG\",\"6277\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]], UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\":\"4277\"]],PROJECTION[\"Transverse_Mercator\"], PARAMETER[\"latitude_of_origin\",49],PARAMETER[\"central_meridian\",-2],PARAMETER[\"scale_factor\", 0.9996012717],PARAMETER[\"false_easting\",400000],PARAMETER[\"false_northing\",-100000],UNIT[\"Meter\",1]]"
        /// </summary>
        public string Text { get; set; }
    }
}
