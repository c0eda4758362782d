/*
 * Mutable latitude, longitude and altitude values, each starting at zero.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class EarthCoordinateModel
    {
        public double Latitude { set; get; } = 0;
        public double Longitude { set; get; } = 0;
        public double Altitude { set; get; } = 0;
    }
}
