// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.StdScaleType: the standard plot scales named by the callers.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum StdScaleType
    {
        ScaleToFit = 0,
        StdScale1To128InchTo1Foot = 1,
        StdScale1To1 = 16,
    }
}
