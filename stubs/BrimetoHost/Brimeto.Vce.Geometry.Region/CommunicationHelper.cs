// Stand-in for Brimeto.Vce.Geometry.Region.CommunicationHelper of the host application's SDK: the first identity the areas a caller
// hands to a region builder are numbered from.
namespace Brimeto.Vce.Geometry.Region
{
    public static class CommunicationHelper
    {
        public const uint AreaCommunicationRegionIndex = 1;
    }
}
