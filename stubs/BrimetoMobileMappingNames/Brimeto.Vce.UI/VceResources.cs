// Stand-in for the host's resources of the running product, as the MX7 calibration command (083) reads them: the product's
// architecture, set by the host's configuration (null while none is set: the stand-in is no MX7 product).
namespace Brimeto.Vce.UI
{
    public static class VceResources
    {
        public static Architecture? Architecture { get; set; }
    }
}
