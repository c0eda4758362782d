namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// Station, Offset and Vertical thresholds for one monitoring object on one sensor. A null
    /// entry sets no threshold for that component.
    /// </summary>
    public class CreateStationPointThresholdDto
    {
        //
        // Summary:
        //     Sensor Id
        public int SensorId { get; set; }
        //
        // Summary:
        //     Monitoring object Id
        public long MonitoringObjectId { get; set; }
        //
        // Summary:
        //     Threshold for Station information
        public CreateThresholdDto Station { get; set; }
        //
        // Summary:
        //     Threshold for Offset information
        public CreateThresholdDto Offset { get; set; }
        //
        // Summary:
        //     Threshold for Vertical information
        public CreateThresholdDto Vertical { get; set; }
    }
}
