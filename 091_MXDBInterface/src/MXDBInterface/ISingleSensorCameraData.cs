namespace MXDBInterface
{
    //!< Interface representing the data captured by a single-sensor (oblique) camera device.
    public interface ISingleSensorCameraData : ICameraData
    {
    }
}
