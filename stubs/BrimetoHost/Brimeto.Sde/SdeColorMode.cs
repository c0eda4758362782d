// Stand-in for Brimeto.Sde.SdeColorMode of the host SDK's scan data engine wrapper: what the points are coloured by.
namespace Brimeto.Sde
{
    public enum SdeColorMode
    {
        SdeColorMode_Intensity = 0,
        SdeColorMode_Elevation = 1,
        SdeColorMode_Classification = 2,
    }
}
