namespace MXDBInterface
{
    /// <summary>
    /// Interface representing multi-sensor (panoramic) camera devices used in data acquisition.
    /// </summary>
    public interface IMultiSensorCameraDevice : ICameraDevice
    {
    }
}
