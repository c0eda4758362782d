// Stand-in for Brimeto.Vce.MobileMapping.Importer of the host application's SDK: the mobile-mapping import; whether one runs.
namespace Brimeto.Vce.MobileMapping
{
    public class Importer
    {
        /// <summary>True while a mobile-mapping import runs (the stand-in runs none).</summary>
        public static bool ImportIsRunning { get; set; }
    }
}
