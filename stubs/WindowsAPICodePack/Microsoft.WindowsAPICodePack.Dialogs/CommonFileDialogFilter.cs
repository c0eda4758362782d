// Stand-in for the Windows API Code Pack's CommonFileDialogFilter: a described list of file patterns.
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonFileDialogFilter
    {
        public CommonFileDialogFilter(string rawDisplayName, string extensionList)
        {
            DisplayName = rawDisplayName;
            ExtensionList = extensionList;
        }

        public string DisplayName { get; }

        /// <summary>Patterns separated by ',' or ';', e.g. "*.dat" or "dat;txt".</summary>
        public string ExtensionList { get; }

        /// <summary>The filter in the WinForms form "Description|*.a;*.b".</summary>
        internal string ToWinFormsFilter()
        {
            string[] patterns = ExtensionList.Split(new[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < patterns.Length; i++)
            {
                string pattern = patterns[i].Trim();
                patterns[i] = pattern.StartsWith("*") ? pattern : "*." + pattern.TrimStart('.');
            }
            return DisplayName + "|" + string.Join(";", patterns);
        }
    }
}
