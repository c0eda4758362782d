// Stand-in for Brimeto.Geodetic.Antenna.Antenna of the host application's SDK: a GNSS antenna type, known by its RINEX name; without the host's antenna database its phase centre offset is zero.
namespace Brimeto.Geodetic.Antenna
{
    public class Antenna
    {
        private Antenna(string rinexName)
        {
            RinexName = rinexName ?? string.Empty;
        }

        public string RinexName { get; }

        /// <summary>Height of the L1 phase centre above the antenna reference point, in meters.</summary>
        public double VerticalPhaseCenterOffset { get; set; }

        public static Antenna CreateAntennaByRinexName(string rinexName) => new Antenna(rinexName);
    }
}
