// Stand-in for Brimeto.Vce.Data.Settings.ProportionalError of the host application's SDK: an error of a constant part and a part proportional to the distance (offset, scale in ppm).
namespace Brimeto.Vce.Data.Settings
{
    public class ProportionalError
    {
        public double Offset { get; set; }
        public double Scale { get; set; }
    }
}
