namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// Each flag picks one threshold kind to delete for the sensor. Kinds left false are kept, so
    /// setting none deletes nothing.
    /// </summary>
    public class DeletePointThresholdsDto
    {
        //
        // Summary:
        //     Sensor Id
        public int SensorId { get; set; }
        //
        // Summary:
        //     Wether to delete the 2D threshold
        public bool Delete2D { get; set; }
        //
        // Summary:
        //     Wether to delete the 3D threshold
        public bool Delete3D { get; set; }
        //
        // Summary:
        //     Wether to delete the Northing threshold
        public bool DeleteNorthing { get; set; }
        //
        // Summary:
        //     Wether to delete the Easting threshold
        public bool DeleteEasting { get; set; }
        //
        // Summary:
        //     Wether to delete the Elevation threshold
        public bool DeleteElevation { get; set; }
    }
}
