using Brimeto.Vce.License;

namespace GARTEBEX.UI.Commands
{
    // The licence feature of the GARTEBEX commands, the one the other GARTEBEX point cloud commands of this part ask for.
    internal static class GARTEBEXLicensing
    {
        public static Feature Feature => Feature.ID_JVI_GARTEBEX;
    }
}
