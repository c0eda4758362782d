using Brimeto.Vce.License;

namespace GARTEBEX.UI.Commands
{
    // Written from its caller (no first-commit file holds it): the licence feature of the GARTEBEX commands, the one the
    // other GARTEBEX point cloud commands of this part ask for.
    internal static class GARTEBEXLicensing
    {
        public static Feature Feature => Feature.ID_JVI_GARTEBEX;
    }
}
