// Stand-in for Brimeto.Vce.Data.MobileMapping.NoiseFilterPresets of the host application's SDK: the noise filter presets of scan generation, and the ranges the filters' values may take (the stand-in's own ranges: the host's are not known).
namespace Brimeto.Vce.Data.MobileMapping
{
    public class NoiseFilterPresets
    {
        /// <summary>A filter holding, for each kind, the lowest and highest value allowed.</summary>
        public static NoiseFilter GetFilterValueRanges()
        {
            return new NoiseFilter(
                new FilterAmplitude { AmplitudeMin = 0f, AmplitudeMax = 100f },
                new FilterReflectance { ReflectanceMin = -50f, ReflectanceMax = 50f },
                new FilterDeviation { DeviationMin = 0, DeviationMax = 255 },
                new FilterRange { RangeMin = 0.0, RangeMax = 1000.0 });
        }
    }
}
