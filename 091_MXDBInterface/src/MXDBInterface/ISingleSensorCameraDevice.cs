namespace MXDBInterface
{
    /// <summary>
    /// Interface representing single-sensor (oblique) camera devices used in data acquisition.
    /// </summary>
    public interface ISingleSensorCameraDevice : ICameraDevice
    {
    }
}
