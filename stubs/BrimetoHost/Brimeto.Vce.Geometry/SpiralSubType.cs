// Stand-in for Brimeto.Vce.Geometry.SpiralSubType of the host application's SDK: the kinds of transition spiral.
namespace Brimeto.Vce.Geometry
{
    public enum SpiralSubType
    {
        UNDEFINED,
        CLOTHOID,
        CUBIC_SPIRAL,
        CUBIC_PARABOLA,
        BLOSS,
        SINUSOID,
        COSINE,
        BIQUADRATIC,
        Clothoid = CLOTHOID,
        AASHTO,
    }
}
