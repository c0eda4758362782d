// Stand-in for Brimeto.Vce.Data.MobileMapping.IFilterAmplitude of the host application's SDK: a noise filter keeping the points whose amplitude lies between its bounds.
namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IFilterAmplitude
    {
        float AmplitudeMin { get; set; }

        float AmplitudeMax { get; set; }
    }
}
