// Stand-in for Brimeto.Vce.Data.MobileMapping.IFilterDeviation of the host application's SDK: a noise filter keeping the points whose pulse shape deviation lies between its bounds.
namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IFilterDeviation
    {
        int DeviationMin { get; set; }

        int DeviationMax { get; set; }
    }
}
