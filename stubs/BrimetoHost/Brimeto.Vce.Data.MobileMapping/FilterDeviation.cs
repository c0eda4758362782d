// Stand-in for the host SDK's pulse shape deviation noise filter (Brimeto.Vce.Data.MobileMapping): its two bounds.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class FilterDeviation : IFilterDeviation
    {
        public int DeviationMin { get; set; }

        public int DeviationMax { get; set; }
    }
}
