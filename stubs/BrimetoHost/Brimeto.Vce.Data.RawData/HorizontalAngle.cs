// Stand-in for Brimeto.Vce.Data.RawData.HorizontalAngle of the host application's SDK: the horizontal angle of a total-station observation.
namespace Brimeto.Vce.Data.RawData
{
    public class HorizontalAngle
    {
        public double HzAngle { get; set; }
    }
}
