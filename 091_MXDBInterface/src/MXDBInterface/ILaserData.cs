namespace MXDBInterface
{
    //!< Interface representing containter of Laser data.
    public interface ILaserData : ICaptureData
    {
        /// <summary>
        /// Takes a run id because pulse and line rates can differ between runs.
        /// </summary>
        int PulseRate(int runId); //!< Emitted laser pulses per second.
        int LineRate(int runId); //!< Scan rate of the laser.
    }
}
