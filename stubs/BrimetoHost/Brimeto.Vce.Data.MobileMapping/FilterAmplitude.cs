// Stand-in for the host SDK's amplitude noise filter (Brimeto.Vce.Data.MobileMapping): its two bounds.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class FilterAmplitude : IFilterAmplitude
    {
        public float AmplitudeMin { get; set; }

        public float AmplitudeMax { get; set; }
    }
}
