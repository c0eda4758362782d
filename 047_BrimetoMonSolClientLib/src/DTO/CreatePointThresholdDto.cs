namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// Each threshold is optional, and null leaves that component without a threshold. SensorId
    /// picks the sensor they apply to.
    /// </summary>
    public class CreatePointThresholdDto
    {
        //
        // Summary:
        //     Sensor Id
        public int SensorId { get; set; }
        //
        // Summary:
        //     Threshold for calculated 2D movement
        public CreateThresholdDto _2D { get; set; }
        //
        // Summary:
        //     Threshold for calculated 3D movement
        public CreateThresholdDto _3D { get; set; }
        //
        // Summary:
        //     Threshold for Northing information
        public CreateThresholdDto Northing { get; set; }
        //
        // Summary:
        //     Threshold for Easting information
        public CreateThresholdDto Easting { get; set; }
        //
        // Summary:
        //     Threshold for Elevation information
        public CreateThresholdDto Elevation { get; set; }
    }
}
