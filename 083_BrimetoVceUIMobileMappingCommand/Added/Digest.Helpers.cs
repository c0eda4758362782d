// Placeholder for the part's hidden strings (ProcessDataForm.HelperClassesAndResultsForm.cs asks them by index from Digest.Helpers). The hidden
// texts stay hidden: it decodes nothing and gives back the index it is asked for.
namespace Digest
{
    internal static class Helpers
    {
        internal static string BWQGLICD(int index) => index.ToString();

        internal static string BWHBAFQIIRP(int index) => index.ToString();

        internal static string BWOBDINOSJQ(int index) => index.ToString();

        internal static string LAXFPLPGLC(int index) => index.ToString();

        internal static string CGABNAFTFCM(int index) => index.ToString();
    }
}
