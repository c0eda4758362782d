// The progress texts the Ver4
// cross-section reader shows while it reads a cross section's forms (plain choices: "form n of count").
namespace GARTEBEX.Data.Converter.Properties
{
    internal static class Resources
    {
        internal static string MsgBuildFormCnt => "{0}/{1}";
        internal static string MsgExistingBuildFormCnt => "{0}/{1}";
    }
}
