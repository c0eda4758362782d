using System;

namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// TimeStampUTC and PointId together select the coordinate to delete.
    /// </summary>
    public class DeleteCoordinatesDto
    {
        //
        // Summary:
        //     Timestamp in UTC
        public DateTime TimeStampUTC { get; set; }
        //
        // Summary:
        //     Point identifier
        public string PointId { get; set; }
    }
}
