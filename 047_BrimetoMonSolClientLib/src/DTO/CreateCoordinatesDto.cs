using System;

namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// Northing, Easting and Elevation are nullable so a coordinate can leave out an axis.
    /// TimestampUtc and PointId identify the reading.
    /// </summary>
    public class CreateCoordinatesDto
    {
        //
        // Summary:
        //     Northing
        public double? Northing { get; set; }
        //
        // Summary:
        //     Easting
        public double? Easting { get; set; }
        //
        // Summary:
        //     Elevation
        public double? Elevation { get; set; }
        //
        // Summary:
        //     Timestamp in UTC
        public DateTime TimestampUtc { get; set; }
        //
        // Summary:
        //     Point identifier
        public string PointId { get; set; }
    }
}
