// Stand-in for Brimeto.Vce.Nailhead.StringTable of the host application's SDK: the names of the feature-code (nailhead) tools' helper commands.
namespace Brimeto.Vce.Nailhead
{
    public static class StringTable
    {
        /// <summary>The key of the helper command that edits a feature code string.</summary>
        public static string Command_EditFeatureCode => "EditFeatureCode";
    }
}
