namespace MXDBInterface
{
    /// <summary>
    /// Interface representing laser scanner devices used in data acquisition.
    /// </summary>
    public interface ILaserDevice : ICaptureDevice
    {
    }
}
