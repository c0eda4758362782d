// Stand-in for Brimeto.Vce.MobileMapping.Helpers.MobileMappingPospacHelper of the host application's SDK: names in a
// POSPac output folder.
namespace Brimeto.Vce.MobileMapping.Helpers
{
    public static class MobileMappingPospacHelper
    {
        /// <summary>The name of the folders POSPac extracts the raw data into.</summary>
        public static string GetExtractFolder() => "Extract";
    }
}
