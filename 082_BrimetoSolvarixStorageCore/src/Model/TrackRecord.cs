/*
 * Plain record of four doubles: UtcTime, MagVar, track speed and track bearing, all 0 on a new
 * instance.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class TrackRecord
    {
        public double UtcTime { get; set; }
        public double MagVar { get; set; }
        public double TrackSpeed { get; set; }
        public double TrackBearing { get; set; }
    }
}
