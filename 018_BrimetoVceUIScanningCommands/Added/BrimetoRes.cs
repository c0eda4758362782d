// The string the orthorectified image panel reads from BrimetoRes; it is kept in the part's string table
// (Resources/StrongTypedStringTable.resx).
namespace Brimeto.Vce.UI.ScanningCommands
{
    internal static class BrimetoRes
    {
        /// <summary>The panel was opened by something other than its command.</summary>
        internal static string OrthorectifiedImageCmd_Load_Resources_Missing
            => StrongTypedStringTable.ResourceManager.GetString("OrthorectifiedImageCmd_Load_Resources_Missing");
    }
}
