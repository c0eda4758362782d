namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Mode used to correct coordinates
    /// The mode mostly correlates to a connection type over which communication with GPS receiver occurs
    /// </summary>
    public enum GpsCorrectionMode
    {
        /// <summary>
        /// unset is the default value 0; other members are stored by number, so keep them fixed.
        /// </summary>
        unset = 0,
        ntrip = 1,
        radio = 2,

        /// <summary>
        /// Means of reading coordinates from a connected GPS device
        /// </summary>
        gsmvrs = 3,

        sbas = 4,
        rtx = 5,
        brimetoHub = 6,
        DirectIp = 7
    }
}
