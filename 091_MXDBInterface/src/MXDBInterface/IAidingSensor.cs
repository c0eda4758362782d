namespace MXDBInterface
{
    //! Interface representing Aiding Sensor used in data acquisition.
    public interface IAidingSensor : IDevice
    {
        //!< indicates if the aiding sensor is enabled for the mission
        bool Enabled { get; }
    }
}
