namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    /// The outcome of processing IMU data into a trajectory.
    /// </summary>
    public interface IImuProcessingResult
    {
    }
}
