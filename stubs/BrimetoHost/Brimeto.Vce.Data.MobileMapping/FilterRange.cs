// Stand-in for the host SDK's range noise filter (Brimeto.Vce.Data.MobileMapping): its two bounds (meters).
namespace Brimeto.Vce.Data.MobileMapping
{
    public class FilterRange : IFilterRange
    {
        public double RangeMin { get; set; }

        public double RangeMax { get; set; }
    }
}
