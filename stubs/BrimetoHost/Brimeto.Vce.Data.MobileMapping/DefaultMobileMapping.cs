// Stand-in for Brimeto.Vce.Data.MobileMapping.DefaultMobileMapping of the host application's SDK: the mobile mapping defaults the parts read.
namespace Brimeto.Vce.Data.MobileMapping
{
    public static class DefaultMobileMapping
    {
        /// <summary>How far either side of a road line its cloud is taken, in metres (the stand-in takes the 2 m the pavement
        /// inspection widens its lanes by).</summary>
        public const double ROAD_BUFFER_IN_METERS = 2.0;
    }
}
