using BRAVIBEX.Database.MxDB;

namespace BRAVIBEX.Database.MxDBModelImplementation.Laser
{
    /// <summary>
    /// Extra class of <see cref="LaserDeviceBase"/> that contains <see cref="PulseRateKey"/>
    /// and <see cref="SpinRateKey"/>.
    /// </summary>
    public class TornadoLaserDevice : LaserDeviceBase
    {
        /// <summary>
        /// Key that can use to retrieve PulseRate from Database table ScanConfigurationEntry column LaserName.
        /// </summary>
        public const string PulseRateKey = "laser.tornado.preset.pulserate";

        /// <summary>
        /// Key that can use to retrieve SpinRate from Database table ScanConfigurationEntry column LaserName.
        /// </summary>
        public const string SpinRateKey = " laser.tornado.preset.lineRate";

        /// <summary>
        /// Default Line Rate for Tornado Lidar
        /// </summary>
        public const int LineRateDefault = 120;

        /// <summary>
        /// Default Pulse Rate for Tornado Lidar
        /// </summary>
        public const int PulseRateDefault = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <param name="laserId">laser that we are going to retrieve from database.  
        /// We use database primary key Id to identify a specific lasser (<see cref="LaserDeviceBase"/> will use laserId directly to get info from database.</param>
        public TornadoLaserDevice(MxDBContext dbContext, long laserId)
            : base(dbContext, laserId)
        {
        }

    }
}
