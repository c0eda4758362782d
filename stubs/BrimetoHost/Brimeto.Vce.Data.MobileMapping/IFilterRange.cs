// Stand-in for Brimeto.Vce.Data.MobileMapping.IFilterRange of the host application's SDK: a noise filter keeping the points whose distance from the scanner (meters) lies between its bounds.
namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IFilterRange
    {
        double RangeMin { get; set; }

        double RangeMax { get; set; }
    }
}
