// Stand-in for the host application's coordinate system library: its licence context, which the stand-in needs none of.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public static class CSDefinition
    {
        public static void SetLicenseContext()
        {
        }
    }
}
