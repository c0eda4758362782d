namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// Removes the selected Station, Offset or Vertical thresholds for one sensor and station.
    /// Flags left false keep their threshold.
    /// </summary>
    public class DeleteStationPointThresholdsDto
    {
        //
        // Summary:
        //     Sensor Id
        public int SensorId { get; set; }
        //
        // Summary:
        //     StationId
        public long StationId { get; set; }
        //
        // Summary:
        //     Wether to delete the Station threshold
        public bool DeleteStation { get; set; }
        //
        // Summary:
        //     Wether to delete the Offset threshold
        public bool DeleteOffset { get; set; }
        //
        // Summary:
        //     Wether to delete the Vertical threshold
        public bool DeleteVertical { get; set; }
    }
}
