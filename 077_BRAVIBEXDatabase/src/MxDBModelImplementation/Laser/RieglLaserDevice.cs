using System.Linq;
using MXDBInterface;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.Helpers;

namespace BRAVIBEX.Database.MxDBModelImplementation.Laser
{
    /// <summary>
    /// Extra class of <see cref="LaserDeviceBase"/> that contains <see cref="PulseRateKey"/>
    /// and <see cref="SpinRateKey"/>.
    /// </summary>
   public class RieglLaserDevice : LaserDeviceBase
    {
        /// <summary>
        /// Key that can use to retrieve PulseRate from Database table ScanConfigurationEntry column LaserName.
        /// </summary>
        public const string PulseRateKey = "laser.vq.preset.measprog";

        /// <summary>
        /// Key that can use to retrieve SpinRate from Database table ScanConfigurationEntry column LaserName.
        /// </summary>
        public const string SpinRateKey = "laser.vq.preset.linespeed";

        /// <summary>
        ///  Defautl Line Rate
        /// </summary>
        public const int LineRateDefault = int.MinValue;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <param name="laserId">laser that we are going to retrieve from database.  
        /// We use database primary key Id to identify a specific lasser (<see cref="LaserDeviceBase"/> will use laserId directly to get info from database.</param>
        public RieglLaserDevice(MxDBContext dbContext, long laserId)
            : base(dbContext, laserId)
        {
        }
    }
}
